/// <summary>
/// Enumerates four kinds of alert; their values follow declaration order from zero.
/// </summary>
enum AlertKind
{
    Warning,
    Mute,
    Suspension,
    Note,
}
