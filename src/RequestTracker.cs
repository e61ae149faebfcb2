using System;
using ExitGames.Client.Photon;

/// <summary>
/// Tags one request with a new GUID and passes to it only the response carrying the same GUID.
/// </summary>
internal sealed class RequestTracker
{
	protected PhotonPeerBase operationSender;
	private bnd _request;
	private string _requestId;

	public RequestTracker(bnd request)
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
		operationSender = peer;
	}

	public void OnFinished(bool success, Exception exception)
	{
		_request.__n129adc98a937c534f849eb01(success, exception);
	}

	public void SendRequest(object sender, object args)
	{
		SendRequest();
	}

	public void SendRequest()
	{
		OperationRequest request = _request.__naa2801ff1d5306832a2c99cf();
		// Parameter 0 carries the tracking id; the response is matched on the same key, so both
		// sides must use 0.
		request.Parameters.Add(0, _requestId);
		// A send that fails straight away is reported to the request as an exception; no response
		// will come.
		if (!operationSender.afdm(request, _request.__n8dd4d8533f9a95918060ff97()))
		{
			_request.__n0ddc1e06f0501de9ac440033(new Exception(StringTable2.GetString(302692637)));
		}
	}

	public void HandleResponse(OperationResponse response)
	{
		string requestId = (string)response.Parameters[0];
		if (_requestId == requestId)
		{
			_request.__ne0fd3bbef9f64f897ff03f2b(response);
			// Cleared once handled, so a second response with the same id would throw a null
			// reference.
			_request = null;
		}
	}
}
