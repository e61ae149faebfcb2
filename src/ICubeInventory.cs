/*
 * Holds per-cube-type counts behind four getters, A to D. It has setters for A and B, two clears,
 * additions, a full clear, an unlocked-cube set, and listeners for cube, reset and inventory
 * events.
 */
using System.Collections.Generic;
internal interface ICubeInventory
{

	/// <summary>
	/// Each listener receives a CubeTypeID together with a uint value.
	/// </summary>
	void AddCubeListener(System.Action<CubeTypeID, uint> listener);

	void RemoveCubeListener(System.Action<CubeTypeID, uint> listener);

	uint GetCubeCountA(CubeTypeID cubeType);

	uint GetCubeCountB(CubeTypeID cubeType);

	uint GetCubeCountC(CubeTypeID cubeType);

	uint GetCubeCountD(CubeTypeID cubeType);

	void AddResetListener(System.Action listener);

	void SetCubeCountA(CubeTypeID cubeType, uint count);

	void SetCubeCountB(CubeTypeID cubeType, uint count);

	void ClearCubeA(CubeTypeID cubeType);

	void AddCubes(CubeTypeID cubeType, uint count);

	void ClearCubeB(CubeTypeID cubeType);

	void ClearAll();

	bool HasCube(CubeTypeID cubeType);

	System.Collections.Generic.Dictionary<uint, uint> GetCubeCountMap();

	System.Collections.Generic.HashSet<uint> GetUnlockedCubes();

	void SetUnlockedCubes(System.Collections.Generic.HashSet<uint> unlockedCubes);

	void AddInventoryListener(System.Action listener);
}
