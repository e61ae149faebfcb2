/*
 * Keeps a list of registered items and applies the current style to each one on registration and
 * to all of them whenever the style changes.
 */
using Svelto.DataStructures;

internal sealed class StyleApplier : EventBus
{
    private ViewStyle _style;
    private FasterList<IFrameworkDestroyable> _items = new FasterList<IFrameworkDestroyable>();

    public void Register(IFrameworkDestroyable item)
    {
        this._items.Add(item);
        item.SetStyle(this._style);
    }

    public void Unregister(IFrameworkDestroyable item)
    {
        // Unordered removal is fast but may change the order of the remaining items.
        this._items.UnorderredRemove(item);
    }

    public void SetStyle(ViewStyle style)
    {
        this._style = style;
        for (int i = 0; i < this._items.Count; i++)
        {
            this._items[i].SetStyle(this._style);
        }
    }
}
