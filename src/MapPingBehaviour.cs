/*
 * Declares a component with no fields or methods of its own.
 */
using UnityEngine;

namespace Simulation
{
	internal sealed class MapPingBehaviour : MonoBehaviour
	{
	}
}
