/*
 * Exposes a Unity Animator through a getter method rather than a property.
 */
using UnityEngine;

interface IAnimatorProvider
{
    Animator GetAnimator();
}
