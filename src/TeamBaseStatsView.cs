using UnityEngine;

/// <summary>
/// Shows the team bases' stats: the local team's and the enemy team's.
/// </summary>
internal sealed class TeamBaseStatsView : MonoBehaviour
{
	public UILabel localTeamLabel;
	public UILabel enemyTeamLabel;

	public void UpdateStats(bool isLocalTeam, int counterResult)
	{
		UILabel label = isLocalTeam ? localTeamLabel : enemyTeamLabel;
		label.text = counterResult.ToString();
	}

	public void Hide()
	{
		gameObject.SetActive(false);
	}
}
