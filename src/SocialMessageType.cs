/// <summary>
/// The kinds of request that a SocialMessage carries between the social screens' sections.
/// </summary>
internal enum SocialMessageType
{
	Refresh,
	MaximizeFriendScreen,
	ActivateSearchClansTab,
	ChangeTabTypeAndBringToTop,
	ConfigureYourClanData
}
