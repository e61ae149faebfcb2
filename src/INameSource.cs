/// <summary>
/// Same shape as INameProvider: one GetName returning a string.
/// </summary>
internal interface INameSource
{
	string GetName();
}
