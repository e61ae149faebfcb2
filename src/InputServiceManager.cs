using System;
using System.Collections.Generic;
using Svelto.Ticker.Legacy;
using UnityEngine;

/// <summary>
/// The actions the player tapped, by input category; a tap is seen during the frame after it
/// came in, as a key pressed between frames is.
/// </summary>
internal sealed class InputServiceManager : ITickable
{
	private const int ActionsPerCategory = 32;

	private readonly Dictionary<KeyValuePair<InputMask.UserInputCategory, int>, float> _tappedAt = new Dictionary<KeyValuePair<InputMask.UserInputCategory, int>, float>();

	public void TapAction(InputMask.UserInputCategory category, int action)
	{
		_tappedAt[new KeyValuePair<InputMask.UserInputCategory, int>(category, action)] = Time.time;
	}

	/// <summary>
	/// The input settings name each action's button after its category and number (the loadout
	/// key is BuildModeInputAxis3); a button pressed this frame is tapped.
	/// </summary>
	public void Tick(float deltaSec)
	{
		foreach (InputMask.UserInputCategory category in Enum.GetValues(typeof(InputMask.UserInputCategory)))
		{
			for (int action = 0; action < ActionsPerCategory; action++)
			{
				if (Input.GetButtonDown(category.ToString() + action))
				{
					TapAction(category, action);
				}
			}
		}
	}

	public bool isActionTapped(InputMask.UserInputCategory category, int action)
	{
		float tappedAt;
		return _tappedAt.TryGetValue(new KeyValuePair<InputMask.UserInputCategory, int>(category, action), out tappedAt)
			&& Time.time > tappedAt && Time.time <= tappedAt + Time.deltaTime;
	}

	/// <summary>
	/// Nothing in the game masks a category, so every input is let through.
	/// </summary>
	public bool IsInputEnabled(InputMask.UserInputCategory category, int input)
	{
		return true;
	}
}
