/*
 * Describes an entity built from one fixed list of 19 node builders, starting with FriendListNode.
 * The static constructor creates the list once, and every instance shares it. Each instance only
 * supplies its own implementor objects, which are passed with the shared list to the base
 * descriptor.
 */
using Svelto.ECS;

internal sealed class GameEntityDescriptor : EntityDescriptor
{
    private static readonly INodeBuilder[] s_nodesToBuild;

    public GameEntityDescriptor(object[] implementors) : base(s_nodesToBuild, implementors)
    {
    }

    static GameEntityDescriptor()
    {
        s_nodesToBuild = new INodeBuilder[]
        {
            new NodeBuilder<FriendListNode>(),
            new NodeBuilder<cxp>(),
            new NodeBuilder<bhi>(),
            new NodeBuilder<bmi>(),
            new NodeBuilder<bcz>(),
            new NodeBuilder<ara>(),
            new NodeBuilder<bit>(),
            new NodeBuilder<ah>(),
            new NodeBuilder<dtd>(),
            new NodeBuilder<tj>(),
            new NodeBuilder<dsh>(),
            new NodeBuilder<cvx>(),
            new NodeBuilder<dpk>(),
            new NodeBuilder<cgq>(),
            new NodeBuilder<xm>(),
            new NodeBuilder<che>(),
            new NodeBuilder<app>(),
            new NodeBuilder<bxu>(),
            new NodeBuilder<bqm>()
        };
    }
}
