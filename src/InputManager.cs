using Svelto.DataStructures;
using Svelto.ES.Legacy;
using Svelto.Ticker.Legacy;

/// <summary>
/// Registers each input listener with each input source and reads the sources once a frame.
/// </summary>
internal sealed class InputManager : ITickable, IEntitySystemContext
{
	private readonly FasterList<IInputReader> _sources = new FasterList<IInputReader>();
	private readonly FasterList<IInputListener> _listeners = new FasterList<IInputListener>();
	private bool _enabled = true;

	/// <summary>
	/// Whether the player's input is read; off, the sources are left alone.
	/// </summary>
	public bool InputEnabled
	{
		set { _enabled = value; }
	}

	public void AddComponent(IComponent component)
	{
		IInputReader source = component as IInputReader;
		if (source != null)
		{
			_listeners.ForEach(source.RegisterListener);
			_sources.Add(source);
		}
		IInputListener listener = component as IInputListener;
		if (listener != null)
		{
			_sources.ForEach(s => s.RegisterListener(listener));
			_listeners.Add(listener);
		}
	}

	public void Tick(float deltaSec)
	{
		for (int i = 0; _enabled && i < _sources.Count; i++)
		{
			_sources[i].ReadInput();
		}
	}
}
