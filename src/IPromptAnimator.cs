/*
 * Enumerator-based animation of a prompt GameObject and its UILabel.
 */
using System.Collections;
using UnityEngine;

internal interface IPromptAnimator
{
	IEnumerator AnimatePrompt(GameObject prompt, UILabel label);
}
