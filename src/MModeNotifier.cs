/*
 * Broadcasts MMode changes to subscribers. Add and remove are synchronized on the instance, and
 * the empty starting delegate lets Publish run with none.
 */
using System;
using System.Runtime.CompilerServices;
using Svelto.ES.Legacy;

internal sealed class MModeNotifier : IComponent, IModeNotifier, IInputListener
{
	private Action<MMode> _modeChanged = delegate { };

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddModeListener(Action<MMode> listener)
	{
		_modeChanged += listener;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveModeListener(Action<MMode> listener)
	{
		_modeChanged -= listener;
	}

	public void Publish(MMode mode)
	{
		_modeChanged(mode);
	}
}
