using System;
using ExitGames.Client.Photon;

/// <summary>
/// The game's connection to its Photon services: sends operations and passes on each reply and
/// each event that the server pushes.
/// </summary>
internal class PhotonPeerBase : IPhotonPeerListener
{
	private readonly PhotonPeer _peer;

	public Action<OperationResponse> onResponseEvent;
	public Action<EventData> onEventEvent;
	public Action<Exception> onClosedEvent;

	public PhotonPeerBase(ConnectionProtocol protocol)
	{
		_peer = new PhotonPeer(this, protocol);
	}

	/// <summary>
	/// False when the operation could not be sent; no reply will come for it.
	/// </summary>
	public bool ExecuteOperation(OperationRequest request, bool sendReliable)
	{
		return _peer.OpCustom(request, sendReliable, 0, false);
	}

	public void Service()
	{
		_peer.Service();
	}

	// The connection's settings; a service's own connection gives its own.
	protected virtual string GetAppId() { return string.Empty; }

	protected virtual string GetRegion() { return string.Empty; }

	protected virtual string GetLobbyName() { return string.Empty; }

	protected virtual string GetGameVersion() { return string.Empty; }

	protected virtual int GetSendRate() { return 20; }

	protected virtual int GetConnectTimeout() { return 5000; }

	protected virtual int GetRetryCount() { return 0; }

	protected virtual float GetSpeedScale() { return 1.0f; }

	protected virtual byte GetChannelId() { return 0; }

	protected virtual byte GetPriority() { return 0; }

	protected virtual int GetMaxRequestTime() { return 5000; }

	/// <summary>
	/// Once the connection is open, the client authenticates.
	/// </summary>
	protected virtual void OnConnectionOpened()
	{
		SendAuthenticationRequest();
	}

	/// <summary>
	/// Photon's authenticate operation, carrying the connection info.
	/// </summary>
	protected virtual void SendAuthenticationRequest()
	{
		OperationRequest request = new OperationRequest { OperationCode = 230 };
		request.Parameters = new System.Collections.Generic.Dictionary<byte, object> { { 1, BuildConnectionInfo() } };
		ExecuteOperation(request, true);
	}

	protected virtual string BuildConnectionInfo()
	{
		return GetAppId() + "&" + GetRegion() + "&" + GetLobbyName() + "&" + GetGameVersion();
	}

	protected virtual void OnDisconnected()
	{
	}

	public virtual void OnOperationResponse(OperationResponse operationResponse)
	{
		if (onResponseEvent != null)
		{
			onResponseEvent(operationResponse);
		}
	}

	public virtual void OnEvent(EventData eventData)
	{
		if (onEventEvent != null)
		{
			onEventEvent(eventData);
		}
	}
}
