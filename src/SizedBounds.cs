/// <summary>
/// An area with a number of columns and rows.
/// </summary>
sealed class SizedBounds : SizeBase
{
    public readonly int columns;
    public readonly int rows;

    public SizedBounds(int columns, int rows, float width, float height) : base(width, height)
    {
        // The order of the two fields matches the constructor arguments, columns first then rows.
        this.rows = rows;
        this.columns = columns;
    }

    /// <summary>
    /// This copies every field of the other bounds. Passing null throws.
    /// </summary>
    public SizedBounds(SizedBounds other) : base(other.width, other.height)
    {
        columns = other.columns;
        rows = other.rows;
    }
}
