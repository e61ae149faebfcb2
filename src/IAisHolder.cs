/// <summary>
/// Returns an IEventRegistry through GetAis; it declares the same member as IAisProvider.
/// </summary>
internal interface IAisHolder
{
	IEventRegistry GetAis() ;

}
