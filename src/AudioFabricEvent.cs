/// <summary>
/// The names of the game's Fabric audio events, by number. The names belong to the audio data,
/// which is not in these files.
/// </summary>
internal static class AudioFabricEvent
{
	public static readonly string[] StringEvents = new string[0];
}
