/// <summary>
/// A list of items that a filter offers: their count and the item at an index.
/// </summary>
internal interface dqc
{
    int __n058fcca191ce08ce0564bd6e();

    T __n01fbf7ed56e1e8a53d89762b<T>(int index);
}
