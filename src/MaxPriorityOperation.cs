/// <summary>
/// Subclass of czv whose only change is reporting a capacity of 127.
/// </summary>
internal sealed class MaxPriorityOperation : czv
{
    protected override int GetCapacity()
    {
        return 127;
    }
}
