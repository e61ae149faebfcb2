/// <summary>
/// Settable current and previous stopped flags, kept as two separate booleans.
/// </summary>
interface IStopState
{
    bool stopped { get; set; }

    bool previousStoppedState { get; set; }
}
