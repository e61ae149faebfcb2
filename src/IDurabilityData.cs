/// <summary>
/// Holds a read-write durability value and level array, plus a Dispatcher whose payload is an
/// ItemDescriptor.
/// </summary>
internal interface IDurabilityData
{

	float GetDurability();

	void SetDurability(float durability);

	float[] GetDurabilityLevels();

	void SetDurabilityLevels(float[] levels);

	Svelto.ECS.Legacy.Dispatcher<IDurabilityData, ItemDescriptor> GetUpdateDispatcher();

}
