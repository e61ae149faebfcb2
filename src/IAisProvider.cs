/// <summary>
/// Single-method contract returning an IEventRegistry, identical in shape to IAisHolder.
/// </summary>
internal interface IAisProvider
{

	IEventRegistry GetAis();

}
