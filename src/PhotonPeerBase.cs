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
