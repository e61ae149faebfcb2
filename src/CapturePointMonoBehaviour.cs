using UnityEngine;

namespace Simulation.BattleArena.CapturePoint
{
	/// <summary>
	/// The scene part of a capture point's entity.
	/// </summary>
	internal sealed class CapturePointMonoBehaviour : MonoBehaviour
	{
	}
}
