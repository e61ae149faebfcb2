/// <summary>
/// Marker for input listeners; InputManager registers each with every IInputReader.
/// </summary>
internal interface IInputListener
{
}
