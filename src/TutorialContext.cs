using Svelto.IoC;

/// <summary>
/// What a tutorial presenter works with: the container that builds its requests and the screens.
/// </summary>
internal sealed class TutorialContext
{
	public readonly IContainer container;
	public readonly GuiHandler screens;

	public TutorialContext(IContainer container, GuiHandler screens)
	{
		this.container = container;
		this.screens = screens;
	}
}
