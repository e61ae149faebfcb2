/// <summary>
/// Read-only strafe acceleration and strafe maximum speed, both floats.
/// </summary>
interface IStrafeSettings
{
    float strafeAcceleration { get; }
    float strafeMaxSpeed { get; }
}
