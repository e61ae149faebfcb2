using System;
using PlayMaker;
using Svelto.IoC;

/// <summary>
/// A tutorial's presenter: it hands its PlayMaker request handlers and node message handlers to
/// whoever routes them, and opens and closes its screen.
/// </summary>
internal abstract class TutorialPresenterBase : MessageBus, IPlayMakerRequestRegistrar
{
	protected readonly IContainer _serviceFactory;
	protected readonly GuiHandler _screenController;

	protected TutorialPresenterBase(TutorialContext context)
	{
		_serviceFactory = context.container;
		_screenController = context.screens;
	}

	public void Register(Action<Action<Message>, Type> addHandler)
	{
		loadParametersDictionary(addHandler);
	}

	public void RegisterRequestHandler(Action<Type, Action<IPlayMakerDataRequest>> addHandler)
	{
		subscribeHandlers(addHandler);
	}

	protected abstract void subscribeHandlers(Action<Type, Action<IPlayMakerDataRequest>> subscribeHandlersAction);
	protected abstract void loadParametersDictionary(Action<Action<Message>, Type> loadParameterDictionaryAction);

	public abstract void OnNodeEntered();
	public abstract void OnNodeExited();
	public abstract void SetScreen(TutorialScreenBase screen);
	public abstract bool IsInputBlocked();
	public abstract void OpenScreen();
	public abstract void CloseScreen();
}
