/// <summary>
/// The armor that a team's base blocks get.
/// </summary>
internal sealed class ArmorData
{
	public int armor;
}
