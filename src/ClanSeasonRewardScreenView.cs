using UnityEngine;

/// <summary>
/// The clan season reward screen: its button, the clan's avatar and the labels of the season's
/// results.
/// </summary>
internal sealed class ClanSeasonRewardScreenView : MonoBehaviour
{
	public GameObject confirmButton;
	public GameObject clanAvatar;
	public GameObject clanSeasonLabel;
	public GameObject robitsLabel;
	public GameObject personalSeasonExperienceLabel;
	public GameObject averageSeasonExperienceLabel;
	public GameObject totalSeasonExperienceLabel;
	public GameObject clanNameLabel;
}
