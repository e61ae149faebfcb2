using System.Collections.Generic;

/// <summary>
/// The player's progress as the server answered it, with the customizations it knows.
/// </summary>
internal sealed class ProgressResponse
{
	public readonly ProgressData progress;
	public readonly Dictionary<uint, uint> customizations;

	public ProgressResponse(ProgressData progress, Dictionary<uint, uint> customizations)
	{
		this.progress = progress;
		this.customizations = customizations;
	}
}
