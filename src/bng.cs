/// <summary>
/// What a game is started with: its map, whether it is ranked and its mode.
/// </summary>
internal sealed class bng
{
	public readonly string map;
	public readonly bool ranked;
	public readonly GameModeType mode;

	public bng(string map, bool ranked, GameModeType mode)
	{
		this.map = map;
		this.ranked = ranked;
		this.mode = mode;
	}
}
