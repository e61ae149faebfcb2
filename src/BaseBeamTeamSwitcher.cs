using UnityEngine;

/// <summary>
/// Shows a team base's beam in the enemy's or the friends' colour.
/// </summary>
internal sealed class BaseBeamTeamSwitcher : MonoBehaviour
{
	internal bool isEnemyBeam;

	public void SwitchBeam(bool isEnemy)
	{
		isEnemyBeam = isEnemy;
	}
}
