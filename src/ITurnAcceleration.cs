/// <summary>
/// Exposes a read-only float turn acceleration.
/// </summary>
internal interface ITurnAcceleration
{

    float turnAcceleration
    {
        get;
    }

}
