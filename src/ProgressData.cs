/// <summary>
/// Holds a current score as an unsigned whole number.
/// </summary>
internal sealed class ProgressData
{
	public uint currentScore;
}
