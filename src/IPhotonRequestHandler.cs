/// <summary>
/// Photon client hook. It builds an OperationRequest, handles the OperationResponse, reports
/// whether it is connected to the server, and receives connection results and exceptions.
/// </summary>
internal interface IPhotonRequestHandler
{

	bool IsConnectedToServer();

	void HandleResponse(ExitGames.Client.Photon.OperationResponse response);

	ExitGames.Client.Photon.OperationRequest CreateRequest();

	void HandleException(System.Exception exception);

	void HandleConnectionResult(bool success, System.Exception exception);

}
