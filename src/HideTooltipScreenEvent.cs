/// <summary>
/// Tells the screens to hide their tooltips and popups.
/// </summary>
internal sealed class HideTooltipScreenEvent
{
}
