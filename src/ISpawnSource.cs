/// <summary>
/// Supplies an array of spawning points and an int selected index.
/// </summary>
interface ISpawnSource
{
	SpawningPoint[] GetSpawningPoints();
	int GetSelectedIndex();
}
