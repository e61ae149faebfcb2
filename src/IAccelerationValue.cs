/// <summary>
/// Contract exposing one readable and writable float property named acceleration.
/// </summary>
internal interface IAccelerationValue
{
	float acceleration { get; set; }
}
