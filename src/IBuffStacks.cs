/// <summary>
/// Settable buff-stack tuning: expiry time, damage per stack and maximum stack count.
/// </summary>
interface IBuffStacks
{
    float buffStackExpireTime { get; set; }
    int buffDamagePerStack { get; set; }
    int buffMaxStacks { get; set; }
}
