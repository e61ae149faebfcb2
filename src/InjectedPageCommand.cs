/*
 * Opens a page by id through the injected navigator. Inject stores the id and returns the command
 * itself, so Execute can follow in the same chain.
 */
using Svelto.Command;
using Svelto.Context;
using Svelto.IoC;

internal sealed class InjectedPageCommand : ICommand, IInjectableCommand<string>
{
	[Inject]
	internal PageNavigatorService PageNavigator { private get; set; }

	public void Execute()
	{
		PageNavigator.OpenPage(pageId);
	}

	public ICommand Inject(string config)
	{
		pageId = config;
		return this;
	}

	private string pageId;
}
