namespace Simulation.BattleArena.CapturePoint
{
	/// <summary>
	/// What happened to a capture point, and the teams involved (-1 for none).
	/// </summary>
	internal struct CapturePointEvent
	{
		public CapturePointEventType type;
		public int pointIndex;
		public int teamA;
		public int teamB;

		public void Init(CapturePointEventType type, int pointIndex, int teamA, int teamB)
		{
			this.type = type;
			this.pointIndex = pointIndex;
			this.teamA = teamA;
			this.teamB = teamB;
		}
	}
}
