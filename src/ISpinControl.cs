/*
 * Component with start and stop spin calls, a spinning flag setter and add and remove pairs for
 * spin start and end listeners.
 */
using System;
using Svelto.ES.Legacy;

internal interface ISpinControl : IComponent
{
	void AddSpinStartListener(Action listener);
	void RemoveSpinStartListener(Action listener);
	void AddSpinEndListener(Action listener);
	void RemoveSpinEndListener(Action listener);
	void StartSpin();
	void StopSpin();
	void SetSpinning(bool spinning);
}
