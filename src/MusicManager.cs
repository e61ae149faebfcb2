internal sealed class MusicManager
{
}
