/*
 * Placement validator whose CanPlace returns the base class answer unchanged for the given
 * position, rotation and cube type.
 */
using UnityEngine;

internal sealed class CubePlacementChecker : CubePlacementValidator
{
	[Svelto.IoC.Inject]
	internal PlacementRules PlacementRules { private get; set; }
	
	public override bool CanPlace(Vector3 position, Quaternion rotation, CubeTypeID cubeType)
	{
		return base.CanPlace(position, rotation, cubeType);
	}
}
