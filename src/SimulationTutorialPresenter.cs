/*
 * Presenter for the simulation tutorial screen. It reports fixed menu state: Esc-only shortcuts,
 * an off-screen top bar, and a screen that is neither full-screen nor a popup. It maps tutorial
 * node parameter types to actions and answers the destroyed-target query from a flag that kill
 * events set. Three node actions only log; the finished action runs a service request, and the
 * spawn action loads each logbook robot not owned by the current user into test mode. The screen
 * arrives through SetScreen and is cleared on framework destruction, so the show, hide and input
 * methods need SetScreen to have run.
 */
using System;
using System.Collections.Generic;
using Svelto.Context;

using PlayMaker;

using UnityEngine;

internal sealed class SimulationTutorialPresenter : TutorialPresenterBase,
IWaitForFrameworkDestruction, Svelto.ES.Legacy.IComponent, IDependenciesInjectedListener, IMainMenuState
{
	public SimulationTutorialPresenter(TutorialContext context) : base(context)
	{
	}

	void IDependenciesInjectedListener.OnDependenciesInjected()
	{
		// The kill listener is registered only after injection, since GameEvents is not available
		// before then.
		GameEvents.AddTargetKilledListener(OnTargetKilled);
	}

	void IWaitForFrameworkDestruction.OnFrameworkDestroyed()
	{
		// After this, HasScreen returns false.
		_screen = null;
	}

	[Svelto.IoC.Inject]
	internal MenuNavigator RobotRegistry { get; set; }

	[Svelto.IoC.Inject]
	internal SpawningPointRepository SpawningPoints { private get; set; }

	[Svelto.IoC.Inject]
	internal FrameworkEventBus PlayerRobots { private get; set; }

	[Svelto.IoC.Inject]
	internal DestructionEventBus GameEvents { private get; set; }

	public GuiScreens GetCurrentScreen()
	{
		return GuiScreens.SimulationTutorialScreen;
	}

	public TopBarStyle GetTopBarStyle()
	{
		return TopBarStyle.OffScreen;
	}

	public ShortCutMode GetShortCutMode()
	{
		return ShortCutMode.OnlyEsc;
	}

	public bool IsFullScreen()
	{
		return false;
	}

	public bool IsPopup()
	{
		return false;
	}

	public void SetLoading(bool isLoading)
	{
	}

	public bool IsMenuOpen()
	{
		return true;
	}

	public bool HasScreen()
	{
		return _screen != null;
	}

	public ViewStyle GetViewStyle()
	{
		return ViewStyle.Default;
	}

	protected override void subscribeHandlers(System.Action<System.Type, System.Action<IPlayMakerDataRequest>> subscribeHandlersAction)
	{
		// Only the destroyed-target check is routed from tutorial requests to this presenter.
		subscribeHandlersAction(typeof(CheckTargetRobotDestroyedRequest), OnCheckTargetRobotDestroyedRequested);
	}

	protected override void loadParametersDictionary(System.Action<System.Action<Message>,System.Type> loadParameterDictionaryAction)
    {
    	loadParameterDictionaryAction((input) =>
        {
            Utility.Console.Log("Launch into test mode requested");
        },              typeof(PlayMaker.Tutorial.LaunchIntoTestModeNodeInputParameters));

        loadParameterDictionaryAction((input) =>
        {
            Utility.Console.Log("Switch into build mode requested");
        },              typeof(PlayMaker.Tutorial.SwitchIntoBuildModeNodeInputParameters));

        loadParameterDictionaryAction((input) =>
        {
            Utility.Console.Log("Change Tool mode requested");
        },              typeof(PlayMaker.Tutorial.ChangeToolModeNodeInputParameters));

        loadParameterDictionaryAction((input) =>
        {
            _serviceFactory.Build<FinishedReachedTutorial>().Execute();
        },              typeof(PlayMaker.Tutorial.FinishedReachedTutorialNodeInputParameters));

        loadParameterDictionaryAction((input) =>
        {
            // Robots whose owner matches the current username are skipped below, so only other
            // players' robots are spawned.
            List<LogbookPlayerRobotsData> enemyRobotLogbooks = RobotRegistry.GetData();

            for (int i = 0; i < enemyRobotLogbooks.Count; ++i)
            {
                LogbookPlayerRobotsData enemyRobotLogbookEntry = enemyRobotLogbooks[i];

                if (enemyRobotLogbookEntry.Owner != Authentication.User.Instance().Username)
                {
                    SpawningPoint spawningPoint = SpawningPoints.GetSpawningPoint(enemyRobotLogbookEntry.RobotId);
                    HubCachedRobotData robotData = PlayerRobots.GetRobot(enemyRobotLogbookEntry.Owner);
                    // The center of mass is read from the robot in the first frame of the cached
                    // data.
                    Vector3 centerOfMass = robotData.Frames[0].robot.worldCenterOfMass;

                    // Only the priority and robot ID in this data are passed on; the owner, robot
                    // data and spawning point go to Initialize directly.
                    SpawnTargetRobotVisualNodeInitialData robotSpawnData = new SpawnTargetRobotVisualNodeInitialData(100,
                        enemyRobotLogbookEntry.RobotId, spawningPoint.transform.position, spawningPoint.transform.rotation,
                        enemyRobotLogbookEntry.Owner, 0, centerOfMass);

                    LoadEnemyRobotToTestMode serviceRequest = _serviceFactory.Build<LoadEnemyRobotToTestMode>();
                    serviceRequest.Initialize(robotSpawnData.eventPriority, robotSpawnData.robotId, enemyRobotLogbookEntry.Owner, robotData, spawningPoint);
                    // One load request is built and executed for each enemy entry.
                    serviceRequest.Execute();
                }
            }
        },              typeof(PlayMaker.Tutorial.SpawnEnemyIntoTestModeNodeParameters));
    }

    public override void OnNodeEntered()
    {
        Utility.Console.Log("OnSubsystemStarted");
    }

    public override void OnNodeExited()
    {
        Utility.Console.Log("OnSubsystemFinished");
    }

    private void OnCheckTargetRobotDestroyedRequested(IPlayMakerDataRequest playMakerRequest)
    {
        // The answer is the flag as it stands when asked. No code here clears it, so it stays true
        // once set.
        playMakerRequest.AssignResults<CheckTargetRobotDestroyedRequestReturn>(new CheckTargetRobotDestroyedRequestReturn(_targetRobotDestroyed));
        playMakerRequest.Execute();
    }

    private void OnTargetKilled(int senderId, int componentId)
    {
        // Only kills reported with component 0 mark the target as destroyed.
        if (componentId == 0)
        {
            _targetRobotDestroyed = true;
        }
    }

    public override void SetScreen(TutorialScreenBase screen)
    {
        // The `as` cast gives null for any other screen type, which leaves HasScreen false.
        _screen = screen as SimulationTutorialScreen;
    }

    public override bool IsInputBlocked()
    {
        // Input is blocked whenever the screen reports itself active.
        return _screen.IsActive();
    }

    public override void OpenScreen()
    {
        _screenController.ShowScreen(GuiScreens.SimulationTutorialScreen);
    }

    public override void CloseScreen()
    {
        _screenController.HideScreen(GuiScreens.SimulationTutorialScreen);
        // Hidden through the screen controller and then on the screen object itself.
        _screen.HideScreen();
    }

    public NavigationModel GetNavigationModel()
    {
        // Asking for the navigation model also shows the screen; the returned model is always
        // None.
        _screen.Show();
        return NavigationModel.None;
    }

    public bool Hide()
    {
        _screen.HideScreen();
        // Always reports the hide as handled.
        return true;
    }

    private SimulationTutorialScreen _screen;
    private bool _targetRobotDestroyed;
}
