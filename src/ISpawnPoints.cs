internal interface ISpawnPoints
{

	/// <summary>
	/// SetSpawningPoints takes a whole array with an int, and GetSpawningPoint returns a single
	/// point.
	/// </summary>
	void SetSpawningPoints(int p0, SpawningPoint[] p1) ;

	SpawningPoint GetSpawningPoint(int p0) ;

}
