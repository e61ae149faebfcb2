/// <summary>
/// Keeps the views registered with it on the style of the screen shown.
/// </summary>
internal interface EventBus
{
	void Register(IFrameworkDestroyable item);
	void Unregister(IFrameworkDestroyable item);
}
