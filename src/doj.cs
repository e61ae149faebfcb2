using System;

/// <summary>
/// The match being played: closes it with the end state that the server sent, then goes on.
/// </summary>
internal sealed class doj
{
	internal byte? endState;

	public void ajyd(byte state, Action onClosed)
	{
		endState = state;
		onClosed();
	}
}
