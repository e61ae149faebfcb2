/// <summary>
/// Exposes a read-only string array property named soundEvent.
/// </summary>
internal interface ISoundEventSource
{
	string[] soundEvent { get; }
}
