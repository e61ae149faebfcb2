/// <summary>
/// Returns a PrefabData value through one parameterless getter.
/// </summary>
internal interface IPrefabSource
{
	PrefabData GetPrefab();
}
