/// <summary>
/// Two bool checks relating a CubeTypeID to a CubeCategory: membership and usability.
/// </summary>
internal interface ICubeCategoryRules
{
	bool IsCubeInCategory(CubeTypeID cubeId, CubeCategory category);
	bool CanCubeBeUsedIn(CubeTypeID cubeId, CubeCategory category);
}
