using Svelto.ECS;

/// <summary>
/// A friend-list entry of an entity.
/// </summary>
internal sealed class FriendListNode : NodeWithID
{
}
