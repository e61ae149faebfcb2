/*
 * A Unity component that adds no fields or methods of its own.
 */
using UnityEngine;

internal sealed class PartyIconView : MonoBehaviour
{
}
