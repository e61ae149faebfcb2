/*
 * Chat connection contract with weak connected and disconnected events, channel subscribe, join
 * and leave, message sending, and connected and reconnecting state queries.
 */
using System;
using SmartWeakEvent;

internal interface IChatService
{
	FastSmartWeakEvent<EventHandler> GetConnectedEvent();
	FastSmartWeakEvent<EventHandler> GetDisconnectedEvent();
	/// <summary>
	/// The success and failure callbacks are WeakAction delegates, while onError is a plain Action
	/// taking the Exception.
	/// </summary>
	void SubscribeToChannel(string channelName, Visibility visibility, SignalArgs args, WeakAction<SignalArgs> onSuccess, WeakAction<ChatReasonCode> onFailure, Action<Exception> onError);
	void SendMessage(string channelName, string message, string receiver, Action<Exception> onError);
	void JoinChannel(ChatChannel channel);
	void LeaveChannel(ChatChannel channel);
	bool IsConnected();
	bool IsReconnecting();
	void RemoveMessageListener(EventHandler listener);
}
