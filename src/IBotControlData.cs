/// <summary>
/// Whether a vehicle's driving control must be worked out again.
/// </summary>
internal interface IBotControlData
{
	bool updateRequired { get; set; }
}
