/// <summary>
/// Switches shield power on or off and reports whether the target is an enemy.
/// </summary>
interface IShieldTarget
{
    void SetShieldPowerState(bool enabled);
    bool isEnemy { get; }
}
