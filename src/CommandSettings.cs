/// <summary>
/// The settings of the match about to start.
/// </summary>
internal sealed class CommandSettings
{
}
