using Svelto.ECS;

/// <summary>
/// A friend's status of a social entity.
/// </summary>
internal sealed class FriendStatusNode : NodeWithID
{
}
