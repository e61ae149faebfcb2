using System.Collections.Generic;
/// <summary>
/// Counts are uint and can never go negative; four separate count getters exist per cube type.
/// </summary>
internal interface ICubeInventory
{

	void AddCubeListener(System.Action<CubeTypeID, uint> p0);

	void RemoveCubeListener(System.Action<CubeTypeID, uint> p0);

	uint GetCubeCountA(CubeTypeID p0);

	uint GetCubeCountB(CubeTypeID p0);

	uint GetCubeCountC(CubeTypeID p0);

	uint GetCubeCountD(CubeTypeID p0);

	void AddResetListener(System.Action p0);

	void SetCubeCountA(CubeTypeID p0, uint p1);

	void SetCubeCountB(CubeTypeID p0, uint p1);

	void ClearCubeA(CubeTypeID p0);

	void AddCubes(CubeTypeID p0, uint p1);

	void ClearCubeB(CubeTypeID p0);

	void ClearAll();

	bool HasCube(CubeTypeID p0);

	/// <summary>
	/// Map keys are uint rather than CubeTypeID.
	/// </summary>
	System.Collections.Generic.Dictionary<uint, uint> GetCubeCountMap();

	System.Collections.Generic.HashSet<uint> GetUnlockedCubes();

	void SetUnlockedCubes(System.Collections.Generic.HashSet<uint> p0);

	void AddInventoryListener(System.Action p0);
}
