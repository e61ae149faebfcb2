/// <summary>
/// Holds a read-write int audio level.
/// </summary>
internal interface IAudioLevel
{

    int audioLevel
    {
        get;
        set;
    }

}
