/*
 * Routes each message to at most one handler, keyed by the message's exact runtime type. The bus
 * supplies handlers through AddHandler. Dispatch calls the matching handler if there is one, and
 * then always calls the completion callback.
 */
using System;
using System.Collections.Generic;

    internal sealed class MessageRouter
    {
        private readonly Dictionary<Type, Action<Message>> _handlers = new Dictionary<Type, Action<Message>>();

        public void RegisterHandlers(MessageBus messageBus)
        {
            messageBus.Register(AddHandler);
        }

        public void Dispatch(Action onDispatched, Message message)
        {
            Type messageType = message.GetType();
            if (_handlers.ContainsKey(messageType))
                _handlers[messageType](message);
            onDispatched();
        }

        private void AddHandler(Action<Message> handler, Type messageType)
        {
            // Assigning through the indexer means a later handler for the same type replaces the
            // earlier one.
            _handlers[messageType] = handler;
        }
    }
