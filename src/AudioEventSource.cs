using System;

/// <summary>
/// The music volume that the player sets; its listeners hear the new volume and the one before.
/// </summary>
internal sealed class AudioEventSource
{
	private float _volume = 1f;
	private Action<float, float> _onVolumeChanged = delegate { };

	public void AddVolumeChangedListener(Action<float, float> listener)
	{
		_onVolumeChanged += listener;
	}

	public void RemoveVolumeChangedListener(Action<float, float> listener)
	{
		_onVolumeChanged -= listener;
	}

	public void SetVolume(float volume)
	{
		float previous = _volume;
		_volume = volume;
		_onVolumeChanged(volume, previous);
	}
}
