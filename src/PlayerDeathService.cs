using System.Collections.Generic;

/// <summary>
/// How many times each target has died.
/// </summary>
internal sealed class PlayerDeathService
{
	internal readonly Dictionary<int, int> deaths = new Dictionary<int, int>();

	public void RegisterDeath(int targetId)
	{
		int count;
		deaths.TryGetValue(targetId, out count);
		deaths[targetId] = count + 1;
	}
}
