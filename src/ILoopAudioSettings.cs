/// <summary>
/// Read-only strings naming a loop audio event and its parameter.
/// </summary>
interface ILoopAudioSettings
{
    string loopAudioEvent { get; }

    string loopAudioParameter { get; }
}
