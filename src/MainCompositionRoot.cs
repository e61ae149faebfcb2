using Svelto.Context;
using Svelto.IoC;

/// <summary>
/// Builds the game: binds each service, presenter and command in the container, builds what must
/// exist from the start and tells the framework listeners when the context is initialized and
/// destroyed.
/// </summary>
internal sealed class MainCompositionRoot : ICompositionRoot
{
	private readonly ContextNotifier _contextNotifier;
	private readonly IContainer _container;

	public MainCompositionRoot()
	{
		_contextNotifier = new ContextNotifier();
		_container = new ContextContainer(_contextNotifier);
	}

	public void OnContextCreated(UnityContext contextHolder)
	{
		_container.Bind<IContextNotifer>().AsInstance(_contextNotifier);
		_container.Bind<IContainer>().AsInstance(_container);
	}

	public void OnContextInitialized()
	{
		_contextNotifier.NotifyFrameworkInitialized();
		Utility.Console.Log("Framework initialized");
	}

	public void OnContextDestroyed()
	{
		_contextNotifier.NotifyFrameworkDeinitialized();
		Utility.Console.Log("Framework destroyed");
	}
}
