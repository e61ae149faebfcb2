/*
 * Exposes a read-only GameObject that parents the tesla blades.
 */
using UnityEngine;
internal interface ITeslaBladesParent
{
	GameObject teslaBladesParentGameObject
	{
		get;
	}

}
