/// <summary>
/// The game's sound events in the audio plug-in.
/// </summary>
internal enum AudioFabricGameEvents
{
	CubesDestroyed_1_5,
	CubesDestroyed_6_14,
	CubesDestroyed_15_35,
	CubesDestroyed_36_59,
	CubesDestroyed_60
}
