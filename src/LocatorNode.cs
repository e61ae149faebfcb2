/*
 * Node that pairs an entity ID with its movement data and player avatar.
 */
using Svelto.ECS;

    internal sealed class LocatorNode : NodeWithID
    {
        public MovementData movementData;
        public PlayerAvatar playerAvatar;
    }
