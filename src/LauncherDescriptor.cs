/*
 * Describes an entity made of a friend-list node and a friend-list data node; the given generators
 * go to the base descriptor unchanged.
 */
using Svelto.ECS;

    sealed class LauncherDescriptor : EntityDescriptor
    {
        static readonly INodeBuilder[] _nodesToBuild = { new NodeBuilder<FriendListNode>()
                                                       , new NodeBuilder<FriendListDataNode>()
                                                       };

        public LauncherDescriptor(object[] generators)
               : base(_nodesToBuild, generators)
        {
        }
    }
