/*
 * Subscribes and unsubscribes long-valued callbacks for a changed event and for a reached event.
 */
using System;

interface IConnectable
{ 
    void AddOnLongChanged(Action<long> onLongChanged);
    void RemoveOnLongChanged(Action<long> onLongChanged);
    void AddOnLongReached(Action<long> onLongReached);
    void RemoveOnLongReached(Action<long> onLongReached);
}
