/*
 * Supplies primary and secondary Unity Materials through two getters.
 */
using UnityEngine;

internal interface IMaterialPair
{
	Material GetPrimaryMaterial();
	Material GetSecondaryMaterial();
}
