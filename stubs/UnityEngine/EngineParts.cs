// Stand-ins for the UnityEngine types that the game's interfaces name without calling: engine
// parts (rendering, physics, animation, assets) that have no work to do without the engine.
namespace UnityEngine
{
    public sealed class Animation : Behaviour { }
    public sealed class Animator : Behaviour { }
    public sealed class AnimationCurve { }
    public sealed class BitStream { }
    public struct Bounds { }
    public class Collider : Component { }
    public sealed class Collision { }
    public enum KeyCode { }
    public class Material : Object { }
    public sealed class ParticleSystem : Component { }
    public struct RaycastHit { }
    public class Renderer : Component { }
    public sealed class TrailRenderer : Renderer { }
    public sealed class Rigidbody : Component { }
    public class Texture : Object { }
    public sealed class Texture2D : Texture { }
}
