/// <summary>
/// The network's part of the entity systems.
/// </summary>
internal sealed class NetworkSystem : Svelto.ES.Legacy.IComponent
{
}
