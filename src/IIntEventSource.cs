/*
 * Three listener channels, Action<int>, Action<int, uint> and a secondary Action<int>, each with
 * its own add, remove and raise method.
 */
using System;

internal interface IIntEventSource
{
	void AddIntListener(Action<int> listener);
	void RemoveIntListener(Action<int> listener);
	void AddIntUintListener(Action<int, uint> listener);
	void RemoveIntUintListener(Action<int, uint> listener);
	void AddSecondaryIntListener(Action<int> listener);
	void RemoveSecondaryIntListener(Action<int> listener);
	void RaiseIntEvent(int value);
	void RaiseIntUintEvent(int value, uint data);
	void RaiseSecondaryIntEvent(int value);
}
