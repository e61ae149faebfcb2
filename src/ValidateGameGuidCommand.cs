/*
 * Sends a game GUID validation event carrying the connection's game GUID, the user's name, and the
 * whole seconds elapsed since the connection's start time.
 */
using System;
using Authentication;
using RCNetwork.Events;
using Svelto.Command;
using Svelto.IoC;

    internal sealed class ValidateGameGuidCommand : ICommand
    {
        [Inject]
        internal GameEventBus GameEvents { private get; set; }

        [Inject]
        internal ConnectionSettings ConnectionSettings { private get; set; }

        public void Execute()
        {
            // The uint cast drops the fraction: 90.7 seconds becomes 90.
            uint secondsSinceStart = (uint)(DateTime.UtcNow - ConnectionSettings.GetStartTime()).TotalSeconds;
            GameEvents.DispatchEvent(NetworkEvent.ValidateGameGuid, new GuidValidationRequest(ConnectionSettings.GetGameGuid(), User.Instance().Username, secondsSinceStart));
        }
    }
