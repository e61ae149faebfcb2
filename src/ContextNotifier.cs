/*
 * Holds weak references to objects waiting for framework initialization or destruction and calls
 * each one that is still alive when the matching Notify method runs. Each Notify walks its list
 * from last to first and logs any exception from a listener without stopping. It then sets the
 * list to null, so a later Add for that event throws.
 */
using System.Collections.Generic;
using Svelto.Context;
using Svelto.DataStructures;

internal sealed class ContextNotifier : IContextNotifer
{
	private List<WeakReference<IWaitForFrameworkDestruction>> _destructionListeners;
	private List<WeakReference<IWaitForFrameworkInitialization>> _initializationListeners;

	public ContextNotifier()
	{
		_initializationListeners = new List<WeakReference<IWaitForFrameworkInitialization>>();
		_destructionListeners = new List<WeakReference<IWaitForFrameworkDestruction>>();
	}

	public void AddFrameworkDestructionListener(IWaitForFrameworkDestruction listener)
	{
		if (_destructionListeners != null)
		{
			_destructionListeners.Add(new WeakReference<IWaitForFrameworkDestruction>(listener));
		}
		else
		{
			throw new System.Exception(StringTable2.GetString(302720474) + listener.GetType());
		}
	}

	public void AddFrameworkInitializationListener(IWaitForFrameworkInitialization listener)
	{
		if (_initializationListeners != null)
		{
			_initializationListeners.Add(new WeakReference<IWaitForFrameworkInitialization>(listener));
		}
		else
		{
			throw new System.Exception(StringTable2.GetString(302720325) + listener.GetType());
		}
	}

	public void NotifyFrameworkDeinitialized()
	{
		// Walking backwards calls the most recently added listener first.
		for (int i = _destructionListeners.Count - 1; i >= 0; i--)
		{
			try
			{
				WeakReference<IWaitForFrameworkDestruction> listener = _destructionListeners[i];
				if (listener.IsAlive)
				{
					listener.Target.OnFrameworkDestroyed();
				}
			}
			catch (System.Exception e)
			{
				Utility.Console.LogException(e);
			}
		}
		// With the list null, AddFrameworkDestructionListener throws from now on instead of
		// keeping a listener that would not be called.
		_destructionListeners = null;
	}

	public void NotifyFrameworkInitialized()
	{
		for (int i = _initializationListeners.Count - 1; i >= 0; i--)
		{
			try
			{
				WeakReference<IWaitForFrameworkInitialization> listener = _initializationListeners[i];
				if (listener.IsAlive)
				{
					listener.Target.OnFrameworkInitialized();
				}
			}
			catch (System.Exception e)
			{
				Utility.Console.LogException(e);
			}
		}
		_initializationListeners = null;
	}
}
