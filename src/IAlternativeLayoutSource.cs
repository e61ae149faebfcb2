using System;

/// <summary>
/// Tells its listeners when the alternative key layout is turned on or off.
/// </summary>
internal interface IAlternativeLayoutSource
{
	void AddLayoutListener(Action<bool> listener);

	void RemoveLayoutListener(Action<bool> listener);
}
