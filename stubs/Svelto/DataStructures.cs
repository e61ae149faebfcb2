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
    }
}
