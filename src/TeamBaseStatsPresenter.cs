/*
 * Forwards per-team stats to a view. After injection it registers a stats callback for each team
 * ID, flagged true for the local team and false for the others. SetView stores the view and
 * registers the presenter on the event bus, and that registration is undone when the framework is
 * destroyed.
 */
using Simulation;
using Svelto.Context;
using Svelto.IoC;

    internal sealed class TeamBaseStatsPresenter : IWaitForFrameworkDestruction, IDependenciesInjectedListener, IFrameworkDestroyable
    {
        TeamBaseStatsView view;

        [Inject]
        public StatsRegistry StatsRegistry { private get; set; }

        [Inject]
        public MenuNavigator MenuNavigator { private get; set; }

        [Inject]
        public EventBus EventBus { private get; set; }

        void IDependenciesInjectedListener.OnDependenciesInjected()
        {
            uint localTeamId = MenuNavigator.GetLocalTeam();
            // Each lambda reads the view field when it is called, not when it is registered, so
            // the view set later is the one updated.
            foreach (int teamId in MenuNavigator.GetTeamIds())
            {
                if (teamId == localTeamId)
                    StatsRegistry.Register(teamId, new StatsRegistry.StatsCallback(counterResult => view.UpdateStats(true, counterResult)));
                else
                    StatsRegistry.Register(teamId, new StatsRegistry.StatsCallback(counterResult => view.UpdateStats(false, counterResult)));
            }
        }

        public void OnFrameworkDestroyed()
        {
            EventBus.Unregister(this);
        }

        public void SetStyle(ViewStyle style)
        {
            // Only the Hidden style has an effect; any other style leaves the view as it is.
            if (style == ViewStyle.Hidden)
                view.Hide();
        }

        public void SetView(TeamBaseStatsView teamBaseStatsView)
        {
            view = teamBaseStatsView;
            EventBus.Register(this);
        }
    }
