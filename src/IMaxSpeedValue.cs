/// <summary>
/// Exposes a read-write float property named maxSpeed.
/// </summary>
internal interface IMaxSpeedValue
{
	float maxSpeed { get; set; }
}
