/// <summary>
/// Plain value pair of public int Row and Column fields; assigning a GridCell copies both fields.
/// </summary>
internal struct GridCell
{
	public int Row;
	public int Column;
}
