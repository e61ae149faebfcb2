/*
 * Exposes an array of GameObjects through the read-only godRays property.
 */
using UnityEngine;

interface IGodRaysSource
{
	GameObject[] godRays { get; }
}
