using System;
using System.Collections.Generic;
using RCNetwork.Events;
/// <summary>
/// Maps each network event to one multicast handler; handlers added later for the same event run
/// after earlier ones.
/// </summary>
internal sealed class NetworkEventDispatcher
{
    private Dictionary<NetworkEvent, EventHandler> _handlers = new Dictionary<NetworkEvent, EventHandler>();
    public NetworkEventDispatcher()
    {
    }
    /// <summary>
    /// A repeat add for the same event is chained, not replaced, so adding the same handler twice
    /// makes it run twice.
    /// </summary>
    public void AddHandler(NetworkEvent networkEvent, EventHandler handler)
    {
        if (this._handlers.ContainsKey(networkEvent))
        {
            this._handlers[networkEvent] = (EventHandler)Delegate.Combine(this._handlers[networkEvent], handler);
        }
        else
        {
            this._handlers.Add(networkEvent, handler);
        }
    }
    /// <summary>
    /// Logs every dispatch, then calls the handlers with a null sender; an event with no handlers
    /// is ignored.
    /// </summary>
    public void Dispatch(NetworkEvent networkEvent, EventArgs args)
    {
        EdsConsole.Print(StringTable2.GetString(302647702) + networkEvent);
        EventHandler eventHandler;
        if (this._handlers.TryGetValue(networkEvent, out eventHandler))
        {
            eventHandler(null, args);
        }
    }
    /// <summary>
    /// Dispatches with EventArgs.Empty.
    /// </summary>
    public void Dispatch(NetworkEvent networkEvent)
    {
        this.Dispatch(networkEvent, EventArgs.Empty);
    }
}
