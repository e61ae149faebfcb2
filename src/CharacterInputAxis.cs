/// <summary>
/// The axes of a frame's character input, numbered 0 to 29 by the key tables. Fire is axis 6, one
/// of the two that the battle-stats and expanded-map tables leave silent.
/// </summary>
internal enum CharacterInputAxis
{
	FIRE_1 = 6
}
