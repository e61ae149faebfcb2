/// <summary>
/// Execute hands a RequestTracker wrapping this request to the shared TaskHost instance, and
/// subclasses call Complete to end it there.
/// </summary>
internal abstract class ScheduledAction : PhotonRequest {
    public ScheduledAction(string name, string category, int order) : base(name, category, order) {
    }
    /// <summary>
    /// Every scheduled action reports priority 9 and no flags unless a subclass overrides these
    /// again.
    /// </summary>
    protected override short GetPriority() {
        return 9;
    }
    protected override byte GetFlags() {
        return 0;
    }
    public override void Execute() {
        TaskHost.GetInstance().BeginRequest(new RequestTracker(this));
    }
    protected void Complete() {
        TaskHost.GetInstance().EndRequest();
    }
}
