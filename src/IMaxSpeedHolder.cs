/// <summary>
/// Exposes a read-only float maximum speed.
/// </summary>
internal interface IMaxSpeedHolder
{

    float maxSpeed
    {
        get;
    }

}
