using System;
using System.Collections.Generic;

/// <summary>
/// The surrender cooldowns: the seconds each one lasts, by key, started from one of two lengths,
/// one for a player target and one for the others. Its listeners hear when one starts, each whole
/// second it counts down, and when the timer is to be shown (the first starts) or hidden (the last
/// ends).
/// </summary>
internal sealed class CooldownService
{
	internal readonly Dictionary<int, float> cooldowns = new Dictionary<int, float>();
	internal float playerCooldown;
	internal float otherCooldown;
	private Action<int> _onVoteStarted = delegate { };
	private Action<int> _onTimeLeft = delegate { };
	private Action _onStarted = delegate { };
	private Action _onVisibilityChanged = delegate { };

	public float GetPlayerCooldown()
	{
		return playerCooldown;
	}

	public float GetOtherCooldown()
	{
		return otherCooldown;
	}

	/// <summary>
	/// While any cooldown runs the timer is already shown, so it is not shown twice.
	/// </summary>
	public void StartCooldown(int key, float seconds)
	{
		bool shown = cooldowns.Count > 0;
		cooldowns[key] = seconds;
		_onStarted();
		if (!shown)
		{
			_onVisibilityChanged();
		}
		_onTimeLeft((int)Math.Ceiling(seconds));
	}

	/// <summary>
	/// Counts each cooldown down; the timer is hidden when the last one runs out.
	/// </summary>
	public void Tick(float deltaSec)
	{
		foreach (int key in new List<int>(cooldowns.Keys))
		{
			float before = cooldowns[key];
			float left = before - deltaSec;
			if (left <= 0f)
			{
				cooldowns.Remove(key);
				if (cooldowns.Count == 0)
				{
					_onVisibilityChanged();
				}
			}
			else
			{
				cooldowns[key] = left;
				if ((int)Math.Ceiling(left) != (int)Math.Ceiling(before))
				{
					_onTimeLeft((int)Math.Ceiling(left));
				}
			}
		}
	}

	public void AddVoteStartedListener(Action<int> listener)
	{
		_onVoteStarted += listener;
	}

	public void RemoveVoteStartedListener(Action<int> listener)
	{
		_onVoteStarted -= listener;
	}

	public void AddCooldownTimeLeftListener(Action<int> listener)
	{
		_onTimeLeft += listener;
	}

	public void RemoveCooldownTimeLeftListener(Action<int> listener)
	{
		_onTimeLeft -= listener;
	}

	public void AddCooldownStartedListener(Action listener)
	{
		_onStarted += listener;
	}

	public void RemoveCooldownStartedListener(Action listener)
	{
		_onStarted -= listener;
	}

	public void AddCooldownVisibilityListener(Action listener)
	{
		_onVisibilityChanged += listener;
	}

	public void RemoveCooldownVisibilityListener(Action listener)
	{
		_onVisibilityChanged -= listener;
	}
}
