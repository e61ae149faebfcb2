using System.Collections.Generic;
using ExitGames.Client.Photon;
using Svelto.Context;
using Svelto.Ticker.Legacy;

/// <summary>
/// Runs the Photon requests one at a time over the one connection: a request begun while another
/// is running waits until that one ends. Replies reach the running request's tracker. The
/// connection and its waiting requests end with the framework; the next start opens a new one.
/// </summary>
internal sealed class TaskHost : ITickable, IWaitForFrameworkDestruction
{
	private static TaskHost _instance;

	private readonly PhotonPeerBase _peer = new PhotonPeerBase(ConnectionProtocol.Tcp);
	private readonly Queue<RequestTracker> _requests = new Queue<RequestTracker>();

	private TaskHost()
	{
		_peer.onResponseEvent = OnResponse;
	}

	public static TaskHost GetInstance()
	{
		if (_instance == null)
		{
			_instance = new TaskHost();
		}
		return _instance;
	}

	public void BeginRequest(RequestTracker request)
	{
		_requests.Enqueue(request);
		if (_requests.Count == 1)
		{
			Send(request);
		}
	}

	public void EndRequest()
	{
		_requests.Dequeue();
		if (_requests.Count > 0)
		{
			Send(_requests.Peek());
		}
	}

	void IWaitForFrameworkDestruction.OnFrameworkDestroyed()
	{
		_instance = null;
	}

	public void Tick(float deltaSec)
	{
		_peer.Service();
	}

	private void Send(RequestTracker request)
	{
		request.SetPeer(_peer);
		request.SendRequest();
	}

	private void OnResponse(OperationResponse response)
	{
		if (_requests.Count > 0)
		{
			_requests.Peek().HandleResponse(response);
		}
	}
}
