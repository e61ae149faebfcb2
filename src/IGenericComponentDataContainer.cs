namespace Robocraft.GUI
{
	/// <summary>
	/// The data a GUI component message carries.
	/// </summary>
	internal interface IGenericComponentDataContainer
	{
		T UnpackData<T>();
	}
}
