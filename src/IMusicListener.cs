/// <summary>
/// Receives a MusicManager through one callback.
/// </summary>
internal interface IMusicListener
{
    void OnMusicManager(MusicManager musicManager);
}
