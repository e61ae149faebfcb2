/// <summary>
/// Exposes a read-only int level.
/// </summary>
internal interface ViewAudioPart
{

	int level
	{
		get;
	}

}
