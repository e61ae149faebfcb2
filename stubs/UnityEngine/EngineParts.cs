// Stand-ins for the UnityEngine types that the game's interfaces name without calling: engine
// parts (rendering, physics, animation, assets) that have no work to do without the engine.
namespace UnityEngine
{
    public sealed class Animation : Behaviour { }
    public sealed class Animator : Behaviour { }
    public sealed class AnimationCurve { }
    public sealed class BitStream { }
    public struct Bounds { }
    public sealed class Collision { }
    public enum KeyCode { }
    public sealed class ParticleSystem : Component { }
    public struct RaycastHit { }
    public sealed class TrailRenderer : Renderer
    {
        /// <summary>Nothing is drawn, so there are no trail points to drop.</summary>
        public void Clear() { }
    }
    public class Texture : Object { }
}
