/// <summary>
/// Whether a machine is lifting or lowering now.
/// </summary>
internal interface LiftState
{
	bool lifting { get; set; }

	bool lowering { get; set; }
}
