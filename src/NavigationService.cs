/// <summary>
/// Holds the garage handler that the garage's navigation acts through.
/// </summary>
internal sealed class NavigationService
{
	public GarageHandler garage { get; private set; }

	public void Register(GarageHandler handler)
	{
		garage = handler;
	}
}
