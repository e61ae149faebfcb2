/// <summary>
/// Stores a count and a SpawningPoint array, and looks up a point by robot id.
/// </summary>
internal interface ISpawnPoints
{

	void SetSpawningPoints(int count, SpawningPoint[] points) ;

	SpawningPoint GetSpawningPoint(int robotId) ;

}
