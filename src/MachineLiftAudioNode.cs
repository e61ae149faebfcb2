using Svelto.ECS;

/// <summary>
/// A machine's lift sound: the object it plays on, the lift state and power, the sound playing
/// and its level. The node id is the machine id.
/// </summary>
internal sealed class MachineLiftAudioNode : NodeWithID
{
	public IAudioObject audioObject;
	public LiftState liftState;
	public PowerComponent power;
	public IPlayingAudio playingAudio;
	public IAudioLevel audioLevel;
}
