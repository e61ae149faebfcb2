/*
 * Photon request that sends operation 53 with no parameters and turns the reply into
 * RoomPropertiesData. Complete runs the request, and isDone turns true only once a reply has been
 * parsed.
 */
using System.Collections.Generic;
using ExitGames.Client.Photon;
using Svelto.ServiceLayer;
using Svelto.Tasks;

internal sealed class FetchAccountRequest : PhotonAnswerRequest<RoomPropertiesData>, IServiceRequest, IAbstractTask, ITask, IAnswerOnComplete<RoomPropertiesData>, IFetchAccountRequest
{
    bool _isDone;

    public FetchAccountRequest() : base(StringTable2.GetString(302672491), StringTable2.GetString(302728598), 3)
    {
    }

    protected override byte GetOperationCode()
    {
        return 53;
    }

    public bool isDone
    {
        get { return _isDone; }
    }

    void SetDone(bool done)
    {
        _isDone = done;
    }

    protected override OperationRequest CreateRequest()
    {
        return new OperationRequest
        {
            OperationCode = GetOperationCode(),
            Parameters = new Dictionary<byte, object>()
        };
    }

    protected override RoomPropertiesData ParseResponse(OperationResponse response)
    {
        // Parameter 1 must hold a Dictionary<string, Hashtable>. A wrong type or a missing key
        // throws here, before SetDone runs, so isDone stays false.
        var properties = (Dictionary<string, Hashtable>)response.Parameters[1];
        var result = new RoomPropertiesData(properties[StringTable2.GetString(302728629)]);
        SetDone(true);
        return result;
    }

    internal void Complete()
    {
        Execute();
    }
}
