using System;
using UnityEngine;

/// <summary>
/// The application's events: its listeners hear each time the player window regains focus.
/// </summary>
internal sealed class ApplicationFocusEvents : MonoBehaviour
{
	private Action _listeners;

	public void AddFocusListener(Action listener)
	{
		_listeners += listener;
	}

	public void RemoveFocusListener(Action listener)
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
