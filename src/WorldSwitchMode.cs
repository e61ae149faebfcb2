/// <summary>
/// Its one value, SimulationMP, is 0, so each mode WorldSwitchPresenter reports reads SimulationMP.
/// </summary>
internal enum WorldSwitchMode
{
	SimulationMP
}
