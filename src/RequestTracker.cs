/*
 * Tags an outgoing request with a new GUID string under parameter 0 and sends it through the peer
 * given to SetPeer. A response reaches the handler only if its parameter 0 matches that id.
 */
using System;
using ExitGames.Client.Photon;

internal sealed class RequestTracker
{
	protected PhotonPeerBase _operationSender;
	private IPhotonRequestHandler _request;
	private string _requestId;

	public RequestTracker(IPhotonRequestHandler request)
	{
		_requestId = Guid.NewGuid().ToString();
		_request = request;
	}

	public string GetRequestId()
	{
		return _requestId;
	}

	public string GetOwnerTypeName()
	{
		return _request.GetType().Name;
	}

	public void SetPeer(PhotonPeerBase peer)
	{
		_operationSender = peer;
	}

	public void OnFinished(bool success, Exception exception)
	{
		_request.HandleConnectionResult(success, exception);
	}

	public void SendRequest(object sender, object args)
	{
		SendRequest();
	}

	public void SendRequest()
	{
		OperationRequest request = _request.CreateRequest();
		request.Parameters.Add(0, _requestId);
		// A false return means the request was not sent, so the handler gets an exception instead
		// of a response.
		if (!_operationSender.ExecuteOperation(request, _request.IsConnectedToServer()))
		{
			_request.HandleException(new Exception(StringTable2.GetString(302692637)));
		}
	}

	public void HandleResponse(OperationResponse response)
	{
		string requestId = (string)response.Parameters[0];
		if (_requestId == requestId)
		{
			_request.HandleResponse(response);
			_request = null;
		}
	}
}
