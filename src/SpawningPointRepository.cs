/// <summary>
/// The test mode's spawning points; each robot id is given one of them.
/// </summary>
internal sealed class SpawningPointRepository : ISpawnPoints
{
	private SpawningPoint[] _points = new SpawningPoint[0];

	/// <summary>
	/// The first count points are used.
	/// </summary>
	public void SetSpawningPoints(int count, SpawningPoint[] points)
	{
		_points = new SpawningPoint[count];
		System.Array.Copy(points, _points, count);
	}

	public SpawningPoint GetSpawningPoint(int robotId)
	{
		return _points[robotId % _points.Length];
	}
}
