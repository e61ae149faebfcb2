/// <summary>
/// The network: the command factory, and the event bus with the dispatcher it sends and routes
/// through.
/// </summary>
internal sealed partial class MainCompositionRoot
{
	partial void InstallNetwork()
	{
		_container.Bind<CommandFactory>().AsSingle<ContainerCommandFactory>();
		_container.Bind<NetworkEventDispatcher2>().AsSingle<NetworkEventDispatcher>();
		_container.Bind<GameEventBus>().AsSingle<NetworkGameEventBus>();
	}
}
