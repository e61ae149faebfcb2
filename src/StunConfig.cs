/// <summary>
/// The stun settings the EMP engine is given.
/// </summary>
internal sealed class StunConfig
{
}
