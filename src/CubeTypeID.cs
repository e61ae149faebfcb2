/// <summary>
/// CubeTypeParser reads the id from a hexadecimal key, so "1F" gives ID 31.
/// </summary>
internal struct CubeTypeID
{
	public readonly uint ID;

	public CubeTypeID(uint id)
	{
		ID = id;
	}
}
