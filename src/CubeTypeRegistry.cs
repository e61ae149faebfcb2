/// <summary>
/// Lookup contract for cube types. It lists CubeTypeIDs, accepts cube data keyed by uint, and
/// answers per-cube questions about data, availability, lock state, build visibility, level, cost,
/// count limits and item descriptors.
/// </summary>
internal interface CubeTypeRegistry
{

	System.Collections.Generic.List<CubeTypeID> GetCubeIds();

	void SetCubeData(System.Collections.Generic.Dictionary<uint, CubeTypeData> cubeData);

	CubeTypeData GetCubeData(CubeTypeID cubeId);

	CubeTypeID GetCubeIdByObject(UnityEngine.GameObject cubeObject);

	bool IsCubeAvailable(CubeTypeID cubeId);

	ItemDescriptor GetItemDescriptor(int p0);

	bool IsCubeUnlocked(CubeTypeID cubeId);

	BuildVisibility GetBuildVisibility(CubeTypeID cubeId);

	bool IsDefault(CubeTypeID cubeId);

	/// <summary>
	/// GetCubeLevel, GetCubeCost and IsCubeLocked take a raw uint rather than a CubeTypeID,
	/// matching the uint keys of the SetCubeData dictionary.
	/// </summary>
	int GetCubeLevel(uint cubeId);

	int GetCubeCost(uint cubeId);

	uint GetCubeMaxCount(CubeTypeID cubeId);

	ItemDescriptor GetCubeItemDescriptor(CubeTypeID cubeId);

	bool IsCubeLocked(uint cubeId);

	uint GetCubeMinCount(CubeTypeID cubeId);

}
