/// <summary>
/// Tells a screen's dialogs that the screen is being hidden.
/// </summary>
internal sealed class HideScreenSignal
{
}
