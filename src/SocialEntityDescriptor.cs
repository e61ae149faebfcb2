/*
 * Describes a social entity built from three node types. The builder array is created once in the
 * static constructor and shared by every instance.
 */
using Svelto.ECS;
using UnityEngine;

internal sealed class SocialEntityDescriptor : EntityDescriptor
{
	static SocialEntityDescriptor()
	{
		nodesToBuild = new INodeBuilder[]
		{
			new NodeBuilder<FriendListNode>(),
			new NodeBuilder<FriendStatusNode>(),
			new NodeBuilder<SocialPresenceNode>()
		};
	}

	public SocialEntityDescriptor(object[] extraImplementors) : base(nodesToBuild, extraImplementors)
	{
	}

	private static readonly INodeBuilder[] nodesToBuild;
}
