// Stand-in for the Photon client library's connection (ExitGames.Client.Photon.PhotonPeer and
// its listener): operations go to the in-process server stand-in, and its answers reach the
// listener when the peer is serviced, as Photon dispatches incoming messages.
using System.Collections.Generic;

namespace ExitGames.Client.Photon
{
    public enum ConnectionProtocol
    {
        Udp,
        Tcp
    }

    public interface IPhotonPeerListener
    {
        void OnOperationResponse(OperationResponse operationResponse);
    }

    public class PhotonPeer
    {
        private readonly IPhotonPeerListener _listener;
        private readonly Queue<OperationResponse> _incoming = new Queue<OperationResponse>();

        public PhotonPeer(IPhotonPeerListener listener, ConnectionProtocol protocolType)
        {
            _listener = listener;
        }

        /// <summary>Queues the operation for the server; false when it cannot be sent.</summary>
        public bool OpCustom(OperationRequest operationRequest, bool sendReliable, byte channelId, bool encrypt)
        {
            _incoming.Enqueue(PhotonServer.Answer(operationRequest));
            return true;
        }

        /// <summary>Hands the answers that have arrived so far to the listener.</summary>
        public void Service()
        {
            for (int count = _incoming.Count; count > 0; count--)
            {
                _listener.OnOperationResponse(_incoming.Dequeue());
            }
        }
    }
}
