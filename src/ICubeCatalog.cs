/*
 * Per-cube data, price and rarity lookups by CubeTypeID, with an IEnumerator-based LoadCatalog and
 * an IsLoaded query.
 */
using System.Collections;

internal interface ICubeCatalog
{
	CubeCatalogEntry GetCubeData(CubeTypeID cubeId);
	long GetCubePrice(CubeTypeID cubeId);
	Loot.CubeRarity GetCubeRarity(CubeTypeID cubeId);
	IEnumerator LoadCatalog();
	bool IsLoaded();
}
