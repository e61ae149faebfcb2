/// <summary>
/// Exposes one Renderer with separate blu and red Material arrays.
/// </summary>
internal interface IPropRendererSet
{

	UnityEngine.Renderer propRenderer
	{
		get;
	}

	UnityEngine.Material[] bluMaterials
	{
		get;
	}

	UnityEngine.Material[] redMaterials
	{
		get;
	}

}
