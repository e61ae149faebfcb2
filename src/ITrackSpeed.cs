/// <summary>
/// Exposes a read-write float property named trackSpeed.
/// </summary>
internal interface ITrackSpeed
{
	float trackSpeed { get; set; }
}
