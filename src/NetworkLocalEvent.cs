namespace RCNetwork.Events
{
	/// <summary>
	/// Events that the client raises for itself, not received from the server.
	/// </summary>
	internal enum NetworkLocalEvent
	{
		OnMachineSpawned
	}
}
