/// <summary>
/// Exposes a settable float maximum turn rate while stopped.
/// </summary>
interface IStoppedTurnLimit
{ 
    float maxTurnRateStopped { get; set; }
}
