using System;
using UnityEngine;

/// <summary>
/// The application's events: its listeners hear each time the player window regains focus.
/// </summary>
internal sealed class dri : MonoBehaviour
{
	private Action _listeners;

	public void akrn(Action listener)
	{
		_listeners += listener;
	}

	public void akro(Action listener)
	{
		_listeners -= listener;
	}

	private void OnApplicationFocus(bool hasFocus)
	{
		if (hasFocus && _listeners != null)
		{
			_listeners();
		}
	}
}
