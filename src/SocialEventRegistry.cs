/*
 * Each registry joins the hub's list when it is built and leaves it only on Dispose. The hub
 * forwards every dispatch to it, and it calls only the listeners whose source is the very object
 * dispatched, in registration order. Clear and Unregister empty it but keep it in the hub.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// The social events that one owner listens to. A listener type that a server handler implements
/// is heard from that handler, found through the type map; any other is heard when the game
/// publishes under it. A callback that throws hands the exception to its error callback, when it
/// has one.
/// </summary>
internal sealed class SocialEventRegistry : IEventRegistry
{
	/// <summary>
	/// Maps a listener type to its server handler and is kept as passed in. A type missing here
	/// makes its listeners match on the Type itself.
	/// </summary>
	private readonly Dictionary<Type, IEventHandler> _handlers;
	private readonly List<Listener> _listeners = new List<Listener>();
	private Action _onStart;
	private Action _onStop;
	private Action _onPause;
	private Action _onResume;

	public SocialEventRegistry(Dictionary<Type, IEventHandler> handlers)
	{
		_handlers = handlers;
		SocialEventHub.Instance().Add(this);
	}

	public void AddStartListener(Action listener)
	{
		_onStart += listener;
	}

	public void AddStopListener(Action listener)
	{
		_onStop += listener;
	}

	public void AddPauseListener(Action listener)
	{
		_onPause += listener;
	}

	public void AddResumeListener(Action listener)
	{
		_onResume += listener;
	}

	public bool IsActive()
	{
		return SocialEventHub.Instance().IsStarted();
	}

	public void Register<TListener>(Action onEvent, Action<Exception> onError) where TListener : IPlatoonHandler
	{
		Add(typeof(TListener), onEvent, onError);
	}

	public void Register<TListener, TEventData>(Action<TEventData> onEvent, Action<Exception> onError) where TListener : IDataEventListener<TEventData>
	{
		Add(typeof(TListener), onEvent, onError);
	}

	public void Register<TListener, TData1, TData2>(Action<TData1, TData2> onEvent, Action<Exception> onError) where TListener : IPairEventListener<TData1, TData2>
	{
		Add(typeof(TListener), onEvent, onError);
	}

	/// <summary>
	/// Drops every event listener but keeps the lifecycle callbacks and the hub entry.
	/// </summary>
	public void Unregister()
	{
		_listeners.Clear();
	}

	public void Clear()
	{
		Unregister();
		_onStart = null;
		_onStop = null;
		_onPause = null;
		_onResume = null;
	}

	public void Dispose()
	{
		Clear();
		SocialEventHub.Instance().Remove(this);
	}

	internal void Dispatch<TDelegate>(object source, Action<TDelegate> call) where TDelegate : class
	{
		// Iterates a copy, so a callback that registers or unregisters on this registry does not
		// break the loop.
		foreach (Listener listener in _listeners.ToArray())
		{
			// This is a reference comparison: the source must be the same handler instance, or the
			// same Type object, that Add found.
			if (listener.source != source)
			{
				continue;
			}
			try
			{
				call(listener.onEvent as TDelegate);
			}
			catch (Exception exception)
			{
				if (listener.onError == null)
				{
					// With no error callback the exception is rethrown, so later listeners here
					// and later registries in the hub miss this event.
					throw;
				}
				listener.onError(exception);
			}
		}
	}

	internal void OnConnectionChanged(bool started)
	{
		Action listeners = started ? _onStart : _onStop;
		if (listeners != null)
		{
			listeners();
		}
	}

	private void Add(Type listenerType, Delegate onEvent, Action<Exception> onError)
	{
		IEventHandler handler;
		// For example, AvatarChangedEvent with that type in the map gets the handler as its
		// source. Without it, the source is typeof(AvatarChangedEvent), which
		// SocialEventHub.Publish<AvatarChangedEvent, AvatarChange> passes.
		object source = _handlers.TryGetValue(listenerType, out handler) ? handler : (object)listenerType;
		_listeners.Add(new Listener(source, onEvent, onError));
	}

	private sealed class Listener
	{
		public readonly object source;
		public readonly Delegate onEvent;
		public readonly Action<Exception> onError;

		public Listener(object source, Delegate onEvent, Action<Exception> onError)
		{
			this.source = source;
			this.onEvent = onEvent;
			this.onError = onError;
		}
	}
}
