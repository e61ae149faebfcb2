internal interface IDurabilityData
{

	float GetDurability();

	void SetDurability(float p0);

	float[] GetDurabilityLevels();

	void SetDurabilityLevels(float[] p0);

	/// <summary>
	/// The dispatcher's sender type is this interface, with an ItemDescriptor payload.
	/// </summary>
	Svelto.ECS.Legacy.Dispatcher<IDurabilityData, ItemDescriptor> GetUpdateDispatcher();

}
