using System;

/// <summary>
/// The match being played: closes it with the end state that the server sent, then goes on.
/// </summary>
internal sealed class ActiveMatch
{
	internal byte? endState;

	public void Close(byte state, Action onClosed)
	{
		endState = state;
		onClosed();
	}
}
