using Svelto.ECS;

/// <summary>
/// A social entity's presence.
/// </summary>
internal sealed class SocialPresenceNode : NodeWithID
{
}
