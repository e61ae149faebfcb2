using Svelto.ECS;

/// <summary>
/// A friend list's data of an entity.
/// </summary>
internal sealed class FriendListDataNode : NodeWithID
{
}
