/// <summary>
/// Exposes a read-only TrackScrollItem reference.
/// </summary>
internal interface ITrackScrollHolder
{
    Simulation.TrackScrollItem trackScroll
    {
        get;
    }
}
