using System;
using System.Collections.Generic;

/// <summary>
/// Carries the social events to the listeners of every live event registry: those that the
/// server's handlers raise and those that the game publishes itself. It also tells the registries
/// when the social connection starts and stops.
/// </summary>
internal sealed class SocialEventHub
{
	private static readonly SocialEventHub _instance = new SocialEventHub();

	private readonly List<SocialEventRegistry> _registries = new List<SocialEventRegistry>();
	private bool _started;

	public static SocialEventHub Instance()
	{
		return _instance;
	}

	public void Publish<TListener, TData>(TData data)
	{
		Dispatch<Action<TData>>(typeof(TListener), onEvent => onEvent(data));
	}

	/// <summary>
	/// The source is the handler that raised the event, or the listener type that it was published
	/// under.
	/// </summary>
	public void Dispatch<TDelegate>(object source, Action<TDelegate> call) where TDelegate : class
	{
		foreach (SocialEventRegistry registry in _registries.ToArray())
		{
			registry.Dispatch(source, call);
		}
	}

	public void Add(SocialEventRegistry registry)
	{
		_registries.Add(registry);
	}

	public void Remove(SocialEventRegistry registry)
	{
		_registries.Remove(registry);
	}

	public bool IsStarted()
	{
		return _started;
	}

	public void SetStarted(bool started)
	{
		_started = started;
		foreach (SocialEventRegistry registry in _registries.ToArray())
		{
			registry.OnConnectionChanged(started);
		}
	}
}
