/*
 * Connect and Disconnect calls with listeners for connected, disconnected and joined events.
 */
using System;

internal interface INetworkEventSource
{
	void AddConnectedListener(Action listener);
	void AddDisconnectedListener(Action listener);
	/// <summary>
	/// Joined listeners receive a string, an int and a NetworkConfig.
	/// </summary>
	void AddJoinedListener(Action<string, int, NetworkConfig> listener);
	void Connect();
	void Disconnect();
}
