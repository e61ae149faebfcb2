// Stand-in for Svelto.SignalChain: messages sent through a view hierarchy to the listeners on its
// game objects, down from a root to every object under it, or up from an object to its parents.
using UnityEngine;

namespace Svelto.SignalChain
{
    public interface IChainListener
    {
        void Listen(object message);
    }

    public sealed class SignalChain
    {
        private readonly Transform _root;

        public SignalChain(Transform root)
        {
            _root = root;
        }

        /// <summary>Every listener on the root and the objects under it, inactive ones too.</summary>
        public void DeepBroadcast<M>(M message)
        {
            foreach (IChainListener listener in _root.GetComponentsInChildren<IChainListener>(true))
            {
                listener.Listen(message);
            }
        }
    }

    /// <summary>
    /// Sends up from an object: to every listener on it and its parents, or only to the listeners on
    /// the nearest of them that has a T.
    /// </summary>
    public sealed class BubbleSignal<T>
    {
        private readonly Transform _from;

        public BubbleSignal(Transform from)
        {
            _from = from;
        }

        public void Dispatch<M>(M message)
        {
            for (Transform node = _from; node != null; node = node.parent)
            {
                Send(node, message);
            }
        }

        public void TargetedDispatch<M>(M message)
        {
            for (Transform node = _from; node != null; node = node.parent)
            {
                if (node.GetComponent<T>() != null)
                {
                    Send(node, message);
                    return;
                }
            }
        }

        private static void Send<M>(Transform node, M message)
        {
            foreach (IChainListener listener in node.GetComponentsInChildren<IChainListener>(true))
            {
                if (((Component)listener).transform == node)
                {
                    listener.Listen(message);
                }
            }
        }
    }
}
