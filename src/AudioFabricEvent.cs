/// <summary>
/// The names under which the audio plug-in knows the game's sound events.
/// </summary>
internal static class AudioFabricEvent
{
	public static string Name(AudioFabricGameEvents gameEvent)
	{
		return gameEvent.ToString();
	}
}
