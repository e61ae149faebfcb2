/// <summary>
/// Tile record: int Id and Level, a Byte3 Position and an IsOccupied flag.
/// </summary>
internal struct TileInfo
{
	public int Id;
	public Byte3 Position;
	public int Level;
	public bool IsOccupied;
}
