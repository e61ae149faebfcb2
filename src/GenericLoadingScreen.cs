/*
 * Unity behaviour for a loading screen, holding a settable text.
 */
using UnityEngine;

internal sealed class GenericLoadingScreen : MonoBehaviour
{
	public string text { get; set; }
}
