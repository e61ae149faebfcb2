/// <summary>
/// Settable forward, strafing and turning input values, all floats.
/// </summary>
interface IInputState
{
    float forwardInput { get; set; }
    float strafingInput { get; set; }
    float turningInput { get; set; }
}
