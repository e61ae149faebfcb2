/// <summary>
/// The id of the machine a part belongs to.
/// </summary>
internal interface IMachineIdSource
{
	int GetMachineId();
}
