/*
 * A component with no members, which SpawningPointRepository hands out by robot id.
 */
using UnityEngine;

internal sealed class SpawningPoint : MonoBehaviour
{
}
