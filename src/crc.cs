using System;

/// <summary>
/// Tells its listeners when the alternative key layout is turned on or off.
/// </summary>
internal interface crc
{
	void aerl(Action<bool> listener);

	void aerm(Action<bool> listener);
}
