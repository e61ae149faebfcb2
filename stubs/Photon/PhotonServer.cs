// Stand-in for the game's Photon server: it answers each operation with the parameters that a
// test or the example gave for its code, sends back the caller's parameter 0, and keeps what it
// received. An operation it has no data for gets an error answer. An event that a test or the
// example pushes goes to every connected peer.
using System.Collections.Generic;

namespace ExitGames.Client.Photon
{
    public static class PhotonServer
    {
        private static readonly Dictionary<byte, Dictionary<byte, object>> _answers = new Dictionary<byte, Dictionary<byte, object>>();

        private static readonly List<System.WeakReference<PhotonPeer>> _peers = new List<System.WeakReference<PhotonPeer>>();

        public static readonly List<OperationRequest> received = new List<OperationRequest>();

        public static void PushEvent(EventData eventData)
        {
            _peers.RemoveAll(reference => !reference.TryGetTarget(out _));
            foreach (System.WeakReference<PhotonPeer> reference in _peers)
            {
                PhotonPeer peer;
                if (reference.TryGetTarget(out peer))
                {
                    peer.Receive(eventData);
                }
            }
        }

        internal static void Connect(PhotonPeer peer)
        {
            _peers.Add(new System.WeakReference<PhotonPeer>(peer));
        }

        public static void SetAnswer(byte operationCode, Dictionary<byte, object> parameters)
        {
            _answers[operationCode] = parameters;
        }

        public static void Clear()
        {
            _answers.Clear();
            received.Clear();
        }

        internal static OperationResponse Answer(OperationRequest request)
        {
            received.Add(request);
            OperationResponse response = new OperationResponse { OperationCode = request.OperationCode, Parameters = new Dictionary<byte, object>() };
            Dictionary<byte, object> answer;
            if (_answers.TryGetValue(request.OperationCode, out answer))
            {
                foreach (KeyValuePair<byte, object> parameter in answer)
                {
                    response.Parameters[parameter.Key] = parameter.Value;
                }
            }
            else
            {
                response.ReturnCode = -1;
                response.DebugMessage = "operation " + request.OperationCode + " has no answer";
            }
            object requestId;
            if (request.Parameters != null && request.Parameters.TryGetValue(0, out requestId))
            {
                response.Parameters[0] = requestId;
            }
            return response;
        }
    }
}
