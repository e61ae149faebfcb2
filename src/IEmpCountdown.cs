/// <summary>
/// An EMP's countdown: the time left and the whole time.
/// </summary>
internal interface IEmpCountdown
{
	float countdownTimer { get; set; }

	float countdown { get; }
}
