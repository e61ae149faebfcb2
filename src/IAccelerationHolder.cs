/// <summary>
/// Exposes a single read-only float acceleration value.
/// </summary>
internal interface IAccelerationHolder
{

    float acceleration
    {
        get;
    }

}
