/// <summary>
/// The clan screen's tab kinds, as returned by ClanTabBase.GetSectionType and held in
/// ChangeTabTypeData.
/// </summary>
internal enum ClanSectionType
{
	SearchClan,
	YourClan
}
