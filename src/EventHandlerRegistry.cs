using System;
using System.Collections.Generic;

/// <summary>
/// Makes one handler of each type it is given and keeps it under the listener type that the
/// handler implements.
/// </summary>
internal abstract class EventHandlerRegistry
{
	private readonly Dictionary<Type, IEventHandler> _handlers = new Dictionary<Type, IEventHandler>();

	protected void AddHandler<TListener, THandler>() where THandler : IEventHandler, TListener, new()
	{
		_handlers.Add(typeof(TListener), new THandler());
	}

	public Dictionary<Type, IEventHandler> GetTypeHandlers()
	{
		return _handlers;
	}
}
