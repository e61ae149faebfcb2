/*
 * Hands out a Unity Animation through a single parameterless getter.
 */
using UnityEngine;

internal interface IAnimationSource
{
	Animation GetAnimation();
}
