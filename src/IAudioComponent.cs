/*
 * Component contract whose only member is a parameterless StopAudio call.
 */
using Svelto.ES.Legacy;

internal interface IAudioComponent : IComponent
{
	void StopAudio();
}
