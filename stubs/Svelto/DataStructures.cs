// Stand-in for Svelto.DataStructures: a weak reference with IsAlive and Target, and FasterList.
using System.Collections.Generic;

namespace Svelto.DataStructures
{
    public sealed class WeakReference<T> where T : class
    {
        private readonly System.WeakReference<T> _reference;

        public WeakReference(T target)
        {
            _reference = new System.WeakReference<T>(target);
        }

        public bool IsAlive
        {
            get { return _reference.TryGetTarget(out T target); }
        }

        public T Target
        {
            get { return _reference.TryGetTarget(out T target) ? target : null; }
        }
    }

    public class FasterList<T> : List<T>
    {
        public FasterList()
        {
        }

        public FasterList(int initialSize) : base(initialSize)
        {
        }

        /// <summary>Removes the item by moving the last item into its place.</summary>
        public bool UnorderredRemove(T item)
        {
            int index = IndexOf(item);
            if (index < 0)
            {
                return false;
            }
            this[index] = this[Count - 1];
            RemoveAt(Count - 1);
            return true;
        }
    }
}

namespace Svelto.DataStructures
{
    /// <summary>
    /// A read-only view of a dictionary; one made with no dictionary is not initialized.
    /// </summary>
    public sealed class ReadOnlyDictionary<TKey, TValue> : System.Collections.ObjectModel.ReadOnlyDictionary<TKey, TValue>
    {
        public readonly bool isInitialized;

        public ReadOnlyDictionary() : base(new Dictionary<TKey, TValue>())
        {
        }

        public ReadOnlyDictionary(IDictionary<TKey, TValue> dictionary) : base(dictionary)
        {
            isInitialized = true;
        }
    }
}
