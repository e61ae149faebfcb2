/// <summary>
/// Plain struct pairing start and end indices with start and end times.
/// </summary>
internal struct TimedSegment
{
	public int StartIndex;
	public int EndIndex;
	public float StartTime;
	public float EndTime;
}
