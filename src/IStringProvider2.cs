/// <summary>
/// Supplies a single string through GetName.
/// </summary>
interface IStringProvider2
{
	string GetName();
}
