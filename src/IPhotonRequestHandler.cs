/// <summary>
/// Covers a Photon OperationRequest round trip: build the request, handle the response, handle
/// failure.
/// </summary>
internal interface IPhotonRequestHandler
{

	bool IsConnectedToServer();

	void HandleResponse(ExitGames.Client.Photon.OperationResponse p0);

	ExitGames.Client.Photon.OperationRequest CreateRequest();

	void HandleException(System.Exception p0);

	void HandleConnectionResult(bool p0, System.Exception p1);

}
