/*
 * Node that groups a player entity's core, input and weapon data with its position pair, teleport
 * state, count dispatcher and activation source.
 */
using Svelto.ECS;

    internal sealed class PlayerNode : NodeWithID
    {
        public CoreData coreData;
        public ICountDispatcherSource countDispatcherSource;
        public InputData inputData;
        public WeaponData weaponData;
        public IPositionPair positionPair;
        public ITeleportState teleportState;
        public IActivationSource activationSource;
    }
