/*
 * Declares an abstract MonoBehaviour with no members, the screen type that
 * TutorialPresenterBase.SetScreen takes.
 */
using UnityEngine;

internal abstract class TutorialScreenBase : MonoBehaviour
{
}
