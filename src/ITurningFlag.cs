/// <summary>
/// Exposes a settable turning flag.
/// </summary>
interface ITurningFlag
{
    bool turning { get; set; }
}
