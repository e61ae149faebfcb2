/*
 * Base for requests that carry only an operation code. Each is created with a no-op alternative
 * action labelled from the string table. It reports priority -1 and no flags. Execute hands a
 * tracker for the request to the shared task host.
 */
using ExitGames.Client.Photon;

internal abstract class FetchCommandBase : PhotonRequest
{
    public FetchCommandBase(string errorTitle, string errorBody, int retries) : base(errorTitle, errorBody, retries)
    {
        this._behaviour.SetAlternativeBehaviour(delegate()
        {
        }, StringTable2.GetString(302673061));
    }

    protected override short GetPriority()
    {
        return -1;
    }

    protected override byte GetFlags()
    {
        return 0;
    }

    public override void Execute()
    {
        TaskHost.GetInstance().BeginRequest(new RequestTracker(this));
    }

    protected override OperationRequest CreateRequest()
    {
        // The request carries only the operation code, with an empty parameter dictionary.
        return PhotonOperationHelper.CreateRequest(this.GetOperationCode());
    }
}
