using System;
using System.Collections.Generic;

/// <summary>
/// The surrender cooldowns: the seconds each one lasts, by key, started from one of two lengths,
/// one for a player target and one for the others. Its listeners hear when one starts, each whole
/// second it counts down, and when its timer is to be shown or hidden.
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

	public float xsk()
	{
		return playerCooldown;
	}

	public float xsm()
	{
		return otherCooldown;
	}

	/// <summary>
	/// A cooldown that is already running starts again without its timer being shown twice.
	/// </summary>
	public void xti(int key, float seconds)
	{
		bool running = cooldowns.ContainsKey(key);
		cooldowns[key] = seconds;
		_onStarted();
		if (!running)
		{
			_onVisibilityChanged();
		}
		_onTimeLeft((int)Math.Ceiling(seconds));
	}

	/// <summary>
	/// Counts each cooldown down; one that runs out hides its timer.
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
				_onVisibilityChanged();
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
