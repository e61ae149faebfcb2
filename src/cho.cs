using UnityEngine;

internal sealed class cho
{
	public Vector3 acep;
	public Vector3 aceq;
}
