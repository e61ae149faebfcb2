/// <summary>
/// The battle music: whether it plays, and whether the end-game loop has taken over from the main
/// one.
/// </summary>
internal sealed class MusicManager
{
	internal bool playing;
	internal bool endGameLoop;

	public void StartMusic()
	{
		playing = true;
	}

	public void SwitchToMainLoop()
	{
		endGameLoop = false;
	}

	public void SwitchToEndGameLoop()
	{
		endGameLoop = true;
	}
}
