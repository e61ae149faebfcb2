/*
 * Input-listening component with a single parameterless call to play audio.
 */
using Svelto.ES.Legacy;

internal interface IAudioEmitter : IComponent, IInputListener
{
	void PlayAudio();
}
