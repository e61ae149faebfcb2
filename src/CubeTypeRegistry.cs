/// <summary>
/// Lookups mix key types: CubeTypeID, raw uint and int; pass the type each method asks for.
/// </summary>
internal interface CubeTypeRegistry
{

	System.Collections.Generic.List<CubeTypeID> GetCubeIds();

	void SetCubeData(System.Collections.Generic.Dictionary<uint, CubeTypeData> p0);

	CubeTypeData GetCubeData(CubeTypeID p0);

	CubeTypeID GetCubeIdByObject(UnityEngine.GameObject p0);

	bool IsCubeAvailable(CubeTypeID p0);

	ItemDescriptor GetItemDescriptor(int p0);

	bool IsCubeUnlocked(CubeTypeID p0);

	BuildVisibility GetBuildVisibility(CubeTypeID p0);

	bool IsDefault(CubeTypeID p0);

	int GetCubeLevel(uint p0);

	int GetCubeCost(uint p0);

	uint GetCubeMaxCount(CubeTypeID p0);

	ItemDescriptor GetCubeItemDescriptor(CubeTypeID p0);

	bool IsCubeLocked(uint p0);

	uint GetCubeMinCount(CubeTypeID p0);

}
