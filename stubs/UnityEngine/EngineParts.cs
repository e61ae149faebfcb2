// Stand-ins for the UnityEngine types that the game's interfaces name without calling: engine
// parts (rendering, physics, animation, assets) that have no work to do without the engine.
namespace UnityEngine
{
    public sealed class Animation : Behaviour { }
    public sealed class Animator : Behaviour
    {
        private readonly System.Collections.Generic.Dictionary<string, bool> _bools = new System.Collections.Generic.Dictionary<string, bool>();

        /// <summary>Sets a bool parameter that the animation states read.</summary>
        public void SetBool(string name, bool value) { _bools[name] = value; }
    }
    public sealed class AnimationCurve { }
    public sealed class BitStream { }
    /// <summary>An axis-aligned box.</summary>
    public struct Bounds
    {
        public Bounds(Vector3 center, Vector3 size)
        {
            this.center = center;
            this.size = size;
        }

        public Vector3 center { get; set; }
        public Vector3 size { get; set; }
        public Vector3 min { get { return center - size * 0.5f; } }
        public Vector3 max { get { return center + size * 0.5f; } }

        /// <summary>Grows the box to take in the point.</summary>
        public void Encapsulate(Vector3 point)
        {
            Vector3 low = new Vector3(System.Math.Min(min.x, point.x), System.Math.Min(min.y, point.y), System.Math.Min(min.z, point.z));
            Vector3 high = new Vector3(System.Math.Max(max.x, point.x), System.Math.Max(max.y, point.y), System.Math.Max(max.z, point.z));
            center = (low + high) * 0.5f;
            size = high - low;
        }
    }
    public sealed class Collision { }
    public enum KeyCode { }
    public sealed class ParticleSystem : Component { }
    public struct RaycastHit
    {
        /// <summary>Where the ray met the collider, and the collider's face direction there.</summary>
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
    }
    public sealed class TrailRenderer : Renderer
    {
        /// <summary>Nothing is drawn, so there are no trail points to drop.</summary>
        public void Clear() { }
    }
    public class Texture : Object { }
}
