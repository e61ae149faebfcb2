using System;

/// <summary>
/// The server closed the connection because the player is suspended.
/// </summary>
internal sealed class UserSuspendedException : Exception
{
	public UserSuspendedException(string message) : base(message)
	{
	}
}
