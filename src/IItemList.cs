/// <summary>
/// A list of items that a filter offers: their count and the item at an index.
/// </summary>
internal interface IItemList
{
    int GetCount();

    T GetItem<T>(int index);
}
