using System.Collections.Generic;
using ExitGames.Client.Photon;
using Svelto.Context;
using Svelto.IoC;
using Svelto.Ticker.Legacy;

/// <summary>
/// The connection to the social service: the server's events go, by their codes, to the handlers
/// of the type map, and the event registries made here hear what the handlers tell. The
/// connection is up while the framework is.
/// </summary>
internal sealed class SocialConnectionProvider : ITickable, IDependenciesInjectedListener, IWaitForFrameworkInitialization, IWaitForFrameworkDestruction
{
	private readonly PhotonPeerBase _peer = new PhotonPeerBase(ConnectionProtocol.Tcp);
	private readonly Dictionary<SocialEventCode, IEventHandler> _handlers = new Dictionary<SocialEventCode, IEventHandler>();

	[Inject]
	internal IDataTypeMap HandlerMap { private get; set; }

	public SocialConnectionProvider()
	{
		_peer.onEventEvent = OnEvent;
	}

	void IDependenciesInjectedListener.OnDependenciesInjected()
	{
		foreach (IEventHandler handler in HandlerMap.GetTypeHandlers().Values)
		{
			_handlers[handler.GetEventCode()] = handler;
		}
	}

	void IWaitForFrameworkInitialization.OnFrameworkInitialized()
	{
		SocialEventHub.Instance().SetStarted(true);
	}

	void IWaitForFrameworkDestruction.OnFrameworkDestroyed()
	{
		SocialEventHub.Instance().SetStarted(false);
	}

	public IEventRegistry CreateEventRegistry()
	{
		return new SocialEventRegistry(HandlerMap.GetTypeHandlers());
	}

	public void Tick(float deltaSec)
	{
		_peer.Service();
	}

	private void OnEvent(EventData eventData)
	{
		IEventHandler handler;
		if (_handlers.TryGetValue((SocialEventCode)eventData.Code, out handler))
		{
			handler.OnEventReceived(eventData);
		}
	}
}
