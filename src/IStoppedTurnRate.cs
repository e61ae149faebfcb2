/// <summary>
/// Same maxTurnRateStopped float as IStoppedTurnLimit, but read-only here.
/// </summary>
interface IStoppedTurnRate
{ 
    float maxTurnRateStopped { get; }
}
