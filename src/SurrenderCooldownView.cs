using UnityEngine;

/// <summary>
/// The surrender vote's panel: the seconds before the next vote, shown or hidden, and the notice of
/// a vote in progress.
/// </summary>
internal sealed class SurrenderCooldownView : MonoBehaviour
{
	public UILabel cooldownLabel;
	public GameObject voteInProgress;

	public void UpdateCooldownTimeLeft(int secondsLeft)
	{
		cooldownLabel.text = secondsLeft.ToString();
	}

	public void FlipCooldownTimerVisibility()
	{
		cooldownLabel.gameObject.SetActive(!cooldownLabel.gameObject.activeSelf);
	}

	public void ShowVoteInProgress()
	{
		voteInProgress.SetActive(true);
	}
}
