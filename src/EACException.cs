using System;

/// <summary>
/// The anti-cheat service refused the connection.
/// </summary>
internal sealed class EACException : Exception
{
	public EACException(string message) : base(message)
	{
	}
}
