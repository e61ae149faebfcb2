using System;
using Authentication;
using RCNetwork.Events;
using Svelto.Command;
using Svelto.IoC;

    internal sealed class ValidateGameGuidCommand : ICommand
    {
        [Inject]
        internal GameEventBus eventBus { private get; set; }

        [Inject]
        internal ConnectionSettings connectionSettings { private get; set; }

        public void Execute()
        {
            // Elapsed whole seconds since the connection start time, truncated by the uint cast. A
            // start time in the future makes the value negative, and the cast to uint is then not
            // meaningful.
            uint secondsSinceStart = (uint)(DateTime.UtcNow - connectionSettings.GetStartTime()).TotalSeconds;
            eventBus.DispatchEvent(NetworkEvent.ValidateGameGuid, new GuidValidationRequest(connectionSettings.GetGameGuid(), User.Instance().Username, secondsSinceStart));
        }
    }
