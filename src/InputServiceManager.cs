using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The actions the player tapped, by input category; a tap counts during the frame it came in.
/// </summary>
internal sealed class InputServiceManager
{
	private readonly HashSet<KeyValuePair<InputMask.UserInputCategory, int>> _tapped = new HashSet<KeyValuePair<InputMask.UserInputCategory, int>>();
	private float _tappedAt = -1f;

	public void TapAction(InputMask.UserInputCategory category, int action)
	{
		if (_tappedAt != Time.time)
		{
			_tapped.Clear();
			_tappedAt = Time.time;
		}
		_tapped.Add(new KeyValuePair<InputMask.UserInputCategory, int>(category, action));
	}

	public bool isActionTapped(InputMask.UserInputCategory category, int action)
	{
		return _tappedAt == Time.time && _tapped.Contains(new KeyValuePair<InputMask.UserInputCategory, int>(category, action));
	}
}
