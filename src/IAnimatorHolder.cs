/*
 * Exposes a Unity Animator through a read-only property.
 */
using UnityEngine;

interface IAnimatorHolder
{
    Animator animator { get; }
}
