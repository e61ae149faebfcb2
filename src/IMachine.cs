/// <summary>
/// The robot in use.
/// </summary>
internal interface IMachine
{
	MachineLoadout CurrentProgress();
}
