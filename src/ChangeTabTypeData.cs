/// <summary>
/// Which tab of a social screen to bring to the front: the screen's tab group and the tab's kind.
/// </summary>
internal sealed class ChangeTabTypeData
{
	public readonly int group;
	public readonly ClanSectionType section;

	public ChangeTabTypeData(int group, ClanSectionType section)
	{
		this.group = group;
		this.section = section;
	}
}
