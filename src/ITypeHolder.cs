/// <summary>
/// Exposes a read-only Type property of type cwy.
/// </summary>
internal interface ITypeHolder
{

	cwy Type
	{
		get;
	}

}
