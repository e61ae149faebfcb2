/// <summary>
/// Exposes a settable float rpm value.
/// </summary>
interface IRpmProvider
{ 
	float rpm { get; set; }
}
