/*
 * Exposes a read-only GameObject through the regularParent property.
 */
using UnityEngine;

internal interface IRegularParent
{
	GameObject regularParent { get; }
}
