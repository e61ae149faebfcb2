using UnityEngine;

internal sealed class cho
{
	public Vector3 acep;
}
