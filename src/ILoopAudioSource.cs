/// <summary>
/// Read-only strings naming a loop audio event and its parameter.
/// </summary>
internal interface ILoopAudioSource
{
	string loopAudioEvent { get; }
	string loopAudioParameter { get; }
}
