/// <summary>
/// An item descriptor key is its category times 100 plus its size.
/// </summary>
internal static class CategoryUtil
{
	public static void ExtractCategoryAndSizeFromKey(int key, out int category, out int size)
	{
		category = key / 100;
		size = key % 100;
	}
}
