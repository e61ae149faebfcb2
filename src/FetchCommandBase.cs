using ExitGames.Client.Photon;

/// <summary>
/// Base fetch request; its alternative action does nothing.
/// </summary>
internal abstract class FetchCommandBase : dfb
{
    public FetchCommandBase(string errorTitle, string errorBody, int retries) : base(errorTitle, errorBody, retries)
    {
        this.fdl.SetAlternativeBehaviour(delegate()
        {
        }, StringTable2.GetString(302673061));
    }

    protected override short GetStatusCode()
    {
        return -1;
    }

    protected override byte __n19a73d5896022ff18bbecd52()
    {
        return 0;
    }

    public override void Execute()
    {
        // The command is wrapped in a tracker and handed off, not sent directly.
        dkd.aiwh().aiwi(new RequestTracker(this));
    }

    protected override OperationRequest CreateRequest()
    {
        // The request carries only the operation code, with no parameters.
        return new OperationRequest { OperationCode = this.__nfe1be28ec0224a38a7c363e8() };
    }
}
