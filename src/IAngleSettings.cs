/// <summary>
/// Read-write angle settings: a custom-angle flag and the angleToStraight value.
/// </summary>
interface IAngleSettings
{
    bool customAngleUsed { get; set; }
    float angleToStraight { get; set; }
}
