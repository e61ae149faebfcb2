// Stand-in for the Photon client library (ExitGames.Client.Photon): the operation request and
// response that the game's Photon requests build and read.
namespace ExitGames.Client.Photon
{
    public sealed class OperationRequest
    {
    }

    public sealed class OperationResponse
    {
    }
}
