using Svelto.ECS;

/// <summary>
/// A machine's lift sound: the object it plays on, the lift state and power, the sound playing
/// and its level. The node id is the machine id.
/// </summary>
internal sealed class bmg : NodeWithID
{
	public IAudioObject wjq;
	public LiftState wjr;
	public PowerComponent wjs;
	public IPlayingAudio wjt;
	public IAudioLevel wju;
}
