/// <summary>
/// The names of the clan season reward screen's components, which its messages are sent to.
/// </summary>
internal static class ClanSeasonRewardScreenComponentNames
{
	public const string CONFIRM_BUTTON_NAME = "ConfirmButton";
	public const string CLAN_AVATAR_NAME = "ClanAvatar";
	public const string CLAN_SEASON_LABEL_NAME = "ClanSeasonLabel";
	public const string ROBITS_REWARD_LABEL_NAME = "RobitsRewardLabel";
	public const string PERSONAL_SEASON_EXPERIENCE_LABEL = "PersonalSeasonExperienceLabel";
	public const string AVERAGE_SEASON_EXPERIENCE_LABEL = "AverageSeasonExperienceLabel";
	public const string TOTAL_SEASON_EXPERIENCE_LABEL = "TotalSeasonExperienceLabel";
	public const string CLAN_NAME_LABEL_NAME = "ClanNameLabel";
}
