/// <summary>
/// The popup flow: the player may go on to another screen while no popup is up.
/// </summary>
internal sealed class PopupFlow
{
	[Svelto.IoC.Inject]
	internal PopupViewBase Popup { private get; set; }

	public bool CanProceed()
	{
		return !Popup.IsVisible();
	}
}
