/// <summary>
/// What a game is started with: its map, whether it is ranked and its mode.
/// </summary>
internal sealed class GameStartParameters
{
	public readonly string map;
	public readonly bool ranked;
	public readonly GameModeType mode;

	public GameStartParameters(string map, bool ranked, GameModeType mode)
	{
		this.map = map;
		this.ranked = ranked;
		this.mode = mode;
	}
}
