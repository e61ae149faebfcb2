using Svelto.DataStructures;
using Svelto.ES.Legacy;
using Svelto.Ticker.Legacy;

/// <summary>
/// Registers each input listener with each input source and reads the sources once a frame.
/// </summary>
internal sealed class InputManager : ITickable
{
	private readonly FasterList<dvp> _sources = new FasterList<dvp>();
	private readonly FasterList<IInputListener> _listeners = new FasterList<IInputListener>();

	public void AddComponent(IComponent component)
	{
		dvp source = component as dvp;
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
		for (int i = 0; i < _sources.Count; i++)
		{
			_sources[i].ReadInput();
		}
	}
}
