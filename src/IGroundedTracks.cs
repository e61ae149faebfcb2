/// <summary>
/// Holds a read-write int count of grounded tracks.
/// </summary>
internal interface IGroundedTracks
{

    int groundedTracks
    {
        get;
        set;
    }

}
