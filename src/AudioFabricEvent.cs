/// <summary>
/// The names under which the audio plug-in knows the game's sound events. The numbered names
/// belong to the audio data, which is not in these files.
/// </summary>
internal static class AudioFabricEvent
{
	public static readonly string[] StringEvents = new string[0];

	public static string Name(AudioFabricGameEvents gameEvent)
	{
		return gameEvent.ToString();
	}
}
