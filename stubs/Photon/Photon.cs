// Stand-in for the Photon client library (ExitGames.Client.Photon): the operation request and
// response that the game's Photon requests build and read, and the event a server pushes.
using System.Collections.Generic;

namespace ExitGames.Client.Photon
{
    public sealed class OperationRequest
    {
        public byte OperationCode;
        public Dictionary<byte, object> Parameters;
    }

    public sealed class OperationResponse
    {
        public byte OperationCode;
        /// <summary>0 when the operation succeeded.</summary>
        public short ReturnCode;
        public string DebugMessage;
        public Dictionary<byte, object> Parameters;
    }

    /// <summary>An event that the server pushes to its clients unasked.</summary>
    public sealed class EventData
    {
        public byte Code;
        public Dictionary<byte, object> Parameters;
    }
}
