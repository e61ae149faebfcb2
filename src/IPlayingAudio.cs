/// <summary>
/// Exposes a read-write string property named playingAudio.
/// </summary>
internal interface IPlayingAudio
{
	string playingAudio { get; set; }
}
