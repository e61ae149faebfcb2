using System;

/// <summary>
/// Computes how many party slots to offer and picks a label for a slot count.
/// </summary>
internal static class PlayerCapacity
{
	private static uint _maxPlayers = 5u;
	private static uint _bonusSlots = 1u;

	public static uint CalculateCapacity(bool hasBonus, uint playerCount)
	{
		playerCount = Math.Min(playerCount, _maxPlayers);

		// Players are capped at 5 first, so 9 players become 5. One slot is added per player
		// beyond the first: 3 players give 2 extra, while 0 or 1 give none.
		uint extraPlayers = playerCount >= 2u ? playerCount - 1u : 0u;
		uint bonus = hasBonus ? _bonusSlots : 0u;

		// Example: 3 players with the bonus gives 1 + 2 + 1 = 4; the maximum is 5 + 1 = 6.
		return 1u + extraPlayers + bonus;
	}

	internal static string GetCapacityLabel(uint capacity)
	{
		// Counts 0 and 1 share one label, and every count of 5 or more falls to the default label.
		switch (capacity)
		{
			case 0:
			case 1:
				return StringTable2.GetString(302677868);
			case 2:
				return StringTableBase<StringTable>.Instance.GetString(StringTable2.GetString(302693002));
			case 3:
				return StringTableBase<StringTable>.Instance.GetString(StringTable2.GetString(302693029));
			case 4:
				return StringTableBase<StringTable>.Instance.GetString(StringTable2.GetString(302693047));
			default:
				return StringTableBase<StringTable>.Instance.GetString(StringTable2.GetString(302692930));
		}
	}
}
