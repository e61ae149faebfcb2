/// <summary>
/// Settable mass, modified mass and mass speed modifier, all floats.
/// </summary>
interface IMassProperties
{
    float mass { get; set; }
    float modifiedMass { get; set; }
    float massSpeedModifier { get; set; }
}
