using UnityEngine;

/// <summary>
/// The object a machine's sounds play on.
/// </summary>
internal interface IAudioObject
{
	GameObject audioGO { get; }
}
