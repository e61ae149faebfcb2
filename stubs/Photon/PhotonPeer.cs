// Stand-in for the Photon client library's connection (ExitGames.Client.Photon.PhotonPeer and
// its listener): operations go to the in-process server stand-in, and its answers reach the
// listener when the peer is serviced, as Photon dispatches incoming messages; so do the events
// that the server pushes.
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

        void OnEvent(EventData eventData);
    }

    public class PhotonPeer
    {
        private readonly IPhotonPeerListener _listener;
        private readonly Queue<OperationResponse> _incoming = new Queue<OperationResponse>();
        private readonly Queue<EventData> _events = new Queue<EventData>();

        public PhotonPeer(IPhotonPeerListener listener, ConnectionProtocol protocolType)
        {
            _listener = listener;
            PhotonServer.Connect(this);
        }

        /// <summary>Queues the operation for the server; false when it cannot be sent.</summary>
        public bool OpCustom(OperationRequest operationRequest, bool sendReliable, byte channelId, bool encrypt)
        {
            _incoming.Enqueue(PhotonServer.Answer(operationRequest));
            return true;
        }

        /// <summary>Hands the answers and events that have arrived so far to the listener.</summary>
        public void Service()
        {
            for (int count = _incoming.Count; count > 0; count--)
            {
                _listener.OnOperationResponse(_incoming.Dequeue());
            }
            for (int count = _events.Count; count > 0; count--)
            {
                _listener.OnEvent(_events.Dequeue());
            }
        }

        internal void Receive(EventData eventData)
        {
            _events.Enqueue(eventData);
        }
    }
}
