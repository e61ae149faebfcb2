using Simulation;
using Svelto.Context;
using Svelto.IoC;
using Svelto.Ticker.Legacy;

    /// <summary>
    /// Forwards cooldown service events to the surrender view and drives the service's tick.
    /// Listeners are added on injection and removed when the framework is destroyed.
    /// </summary>
    internal sealed class SurrenderCooldownPresenter : IWaitForFrameworkDestruction, IDependenciesInjectedListener, ITickable
    {
        private SurrenderCooldownView _view;

        [Inject]
        internal CooldownService cooldownService { private get; set; }

        void IDependenciesInjectedListener.OnDependenciesInjected()
        {
            cooldownService.AddVoteStartedListener(OnVoteStarted);
            cooldownService.AddCooldownTimeLeftListener(OnCooldownTimeLeft);
            cooldownService.AddCooldownStartedListener(OnCooldownStarted);
            cooldownService.AddCooldownVisibilityListener(OnCooldownVisibilityToggled);
        }

        void IWaitForFrameworkDestruction.OnFrameworkDestroyed()
        {
            cooldownService.RemoveVoteStartedListener(OnVoteStarted);
            cooldownService.RemoveCooldownTimeLeftListener(OnCooldownTimeLeft);
            cooldownService.RemoveCooldownStartedListener(OnCooldownStarted);
            cooldownService.RemoveCooldownVisibilityListener(OnCooldownVisibilityToggled);
        }

        public void SetView(SurrenderCooldownView view)
        {
            _view = view;
        }

        public void ClearView(SurrenderCooldownView view)
        {
            // The view is cleared whatever argument is passed. Events arriving after this are not
            // shown.
            _view = null;
        }

        public void Tick(float deltaSec)
        {
            // The service's timing only advances while this presenter is being ticked.
            cooldownService.Tick(deltaSec);
        }

        private void OnCooldownTimeLeft(int secondsLeft)
        {
            if (_view != null)
                _view.UpdateCooldownTimeLeft(secondsLeft);
        }

        private void OnCooldownVisibilityToggled()
        {
            if (_view != null)
                _view.FlipCooldownTimerVisibility();
        }

        private void OnCooldownStarted()
        {
        }

        private void OnVoteStarted(int playerId)
        {
            if (_view != null)
                _view.ShowVoteInProgress();
        }
    }
