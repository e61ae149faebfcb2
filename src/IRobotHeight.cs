/// <summary>
/// Exposes a read-write float property named robotHeight.
/// </summary>
internal interface IRobotHeight
{
	float robotHeight { get; set; }
}
