using System;

/// <summary>
/// Add and remove pairs for parameterless listeners and for listeners taking an int.
/// </summary>
internal interface IVoidEventSource
{
	void AddFirstListener(Action listener);
	void RemoveFirstListener(Action listener);
	void AddIndexListener(Action<int> listener);
	void RemoveIndexListener(Action<int> listener);
}
