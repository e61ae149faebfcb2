/// <summary>
/// Holds read-write current power and power, plus a read-only power change rate.
/// </summary>
internal interface PowerComponent
{

    float currentPower
    {
        get;
        set;
    }

    float power
    {
        get;
        set;
    }

    float powerChangeRate
    {
        get;
    }
}
