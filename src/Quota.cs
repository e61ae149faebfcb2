/// <summary>
/// Holds a current count that can be changed and a limit fixed at construction. Equality, hashing
/// and text all read only GetCurrent, so two quotas with the same current but different limits
/// compare equal.
/// </summary>
internal sealed class Quota
{
    private int current;
    private readonly int limit;

    public Quota(int current, int limit)
    {
        this.SetCurrent(current);
        this.limit = limit;
    }

    public int GetCurrent()
    {
        return this.current;
    }

    public void SetCurrent(int value)
    {
        this.current = value;
    }

    public int GetLimit()
    {
        return this.limit;
    }

    public override bool Equals(object obj)
    {
        Quota other = obj as Quota;
        return other == null ? false : this.IsSameAs(other);
    }

    /// <summary>
    /// other must be non-null; Equals and operator == screen out null before calling here.
    /// </summary>
    public bool IsSameAs(Quota other)
    {
        return other.GetCurrent() == this.GetCurrent();
    }

    public static bool operator ==(Quota left, Quota right)
    {
        // Also treats two null references as equal, before any member is read.
        if (ReferenceEquals(left, right))
        {
            return true;
        }
        if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
        {
            return false;
        }
        return left.IsSameAs(right);
    }

    public static bool operator !=(Quota left, Quota right)
    {
        return !(left == right);
    }

    /// <summary>
    /// Hashes current alone to agree with IsSameAs, so the hash follows SetCurrent.
    /// </summary>
    public override int GetHashCode()
    {
        return this.GetCurrent().GetHashCode();
    }

    public override string ToString()
    {
        return this.GetCurrent().ToString();
    }
}
