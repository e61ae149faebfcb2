/// <summary>
/// The battle HUD, shown or hidden.
/// </summary>
internal sealed class HudService
{
	internal bool visible = true;

	public void ShowHud(bool show)
	{
		visible = show;
	}
}
