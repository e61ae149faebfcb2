// Stand-in for Svelto.Ticker.Legacy: the ticker calls Tick on every tickable added to it, once a
// frame, through a MonoBehaviour of its own.
using System.Collections.Generic;

namespace Svelto.Ticker.Legacy
{
    public interface ITickableBase
    {
    }

    public interface ITickable : ITickableBase
    {
        void Tick(float deltaSec);
    }

    public interface ITicker
    {
        void Add(ITickableBase tickable);
    }

    public sealed class UnityTicker : ITicker
    {
        private readonly TickBehaviour _ticker;

        public UnityTicker()
        {
            _ticker = new UnityEngine.GameObject("Svelto.Ticker").AddComponent<TickBehaviour>();
        }

        public void Add(ITickableBase tickable)
        {
            // Other tickables are dropped in this stub, unlike Svelto, whose ticker also runs late
            // and physics tickables.
            if (tickable is ITickable t)
            {
                _ticker.ticked.Add(t);
            }
        }
    }

    internal sealed class TickBehaviour : UnityEngine.MonoBehaviour
    {
        internal readonly List<ITickable> ticked = new List<ITickable>();

        private void Update()
        {
            foreach (ITickable tickable in ticked.ToArray())
            {
                tickable.Tick(UnityEngine.Time.deltaTime);
            }
        }
    }
}
