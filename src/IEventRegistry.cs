/*
 * Disposable registry for start, stop, pause and resume listeners and for typed event
 * registrations that each carry an error callback, with Unregister and Clear to drop them.
 */
using System;

internal interface IEventRegistry : IDisposable
{
	void AddStartListener(Action listener);
	void AddStopListener(Action listener);
	void AddPauseListener(Action listener);
	void AddResumeListener(Action listener);
	bool IsActive();
	/// <summary>
	/// The three Register overloads differ only in payload: none, one TEventData, or a TData1 and
	/// TData2 pair, each bound to a matching listener constraint.
	/// </summary>
	void Register<TListener>(Action onEvent, Action<Exception> onError) where TListener : IPlatoonHandler;
	void Register<TListener, TEventData>(Action<TEventData> onEvent, Action<Exception> onError) where TListener : IDataEventListener<TEventData>;
	void Register<TListener, TData1, TData2>(Action<TData1, TData2> onEvent, Action<Exception> onError) where TListener : IPairEventListener<TData1, TData2>;
	void Unregister();
	void Clear();
}
