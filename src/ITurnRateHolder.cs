/// <summary>
/// Holds a read-write maximum turn rate while moving.
/// </summary>
internal interface ITurnRateHolder
{

    float maxTurnRateMoving {
        get;
        set;
    }

}
