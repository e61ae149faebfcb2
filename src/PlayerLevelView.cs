/*
 * A Unity component in the mothership GUI with no members of its own.
 */
using UnityEngine;

namespace Mothership.GUI
{
	internal sealed class PlayerLevelView : MonoBehaviour
	{
	}
}
