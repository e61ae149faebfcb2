using System.Collections.Generic;

/// <summary>
/// The surrender cooldowns: the seconds each one lasts, by key, started from one of two lengths,
/// one for a player target and one for the others.
/// </summary>
internal sealed class CooldownService
{
	internal readonly Dictionary<int, float> cooldowns = new Dictionary<int, float>();
	internal float playerCooldown;
	internal float otherCooldown;

	public float xsk()
	{
		return playerCooldown;
	}

	public float xsm()
	{
		return otherCooldown;
	}

	public void xti(int key, float seconds)
	{
		cooldowns[key] = seconds;
	}
}
