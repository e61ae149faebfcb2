/*
 * Relays surrender cooldown events from the cooldown service to an optional view. Listeners are
 * added once dependencies are injected and removed when the framework is destroyed. Each tick is
 * passed to the service's Tick. Every handler does nothing while no view is set.
 */
using Simulation;
using Svelto.Context;
using Svelto.IoC;
using Svelto.Ticker.Legacy;

    internal sealed class SurrenderCooldownPresenter : IWaitForFrameworkDestruction, IDependenciesInjectedListener, ITickable
    {
        /// <summary>
        /// Null until SetView is called and again after ClearView; each handler checks it before
        /// use.
        /// </summary>
        private SurrenderCooldownView _view;

        [Inject]
        internal CooldownService CooldownService { private get; set; }

        void IDependenciesInjectedListener.OnDependenciesInjected()
        {
            CooldownService.AddVoteStartedListener(OnVoteStarted);
            CooldownService.AddCooldownTimeLeftListener(OnCooldownTimeLeft);
            CooldownService.AddCooldownStartedListener(OnCooldownStarted);
            CooldownService.AddCooldownVisibilityListener(OnCooldownVisibilityToggled);
        }

        void IWaitForFrameworkDestruction.OnFrameworkDestroyed()
        {
            CooldownService.RemoveVoteStartedListener(OnVoteStarted);
            CooldownService.RemoveCooldownTimeLeftListener(OnCooldownTimeLeft);
            CooldownService.RemoveCooldownStartedListener(OnCooldownStarted);
            CooldownService.RemoveCooldownVisibilityListener(OnCooldownVisibilityToggled);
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
            // Passes the same delta through to the cooldown service.
            CooldownService.Tick(deltaSec);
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

        /// <summary>
        /// The cooldown-start event is subscribed to but changes nothing here.
        /// </summary>
        private void OnCooldownStarted()
        {
        }

        /// <summary>
        /// The voting player's ID is not used; the view only shows that a vote is in progress.
        /// </summary>
        private void OnVoteStarted(int playerId)
        {
            if (_view != null)
                _view.ShowVoteInProgress();
        }
    }
