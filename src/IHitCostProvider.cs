/// <summary>
/// Exposes a read-only float hit cost.
/// </summary>
interface IHitCostProvider
{
    float hitCost { get; }
}
