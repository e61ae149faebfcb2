/*
 * Tickable taking a TickableEntry list, with start and stop ticking calls.
 */
using System.Collections.Generic;
using Svelto.Ticker.Legacy;

internal interface ITickableUpdater : ITickable, ITickableBase
{
	void SetTickables(List<TickableEntry> tickables);
	void StartTicking();
	void StopTicking();
}
