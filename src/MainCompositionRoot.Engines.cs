using Svelto.ECS;
using Svelto.Observer;
using Svelto.Ticker.Legacy;
using UnityEngine;

internal sealed partial class MainCompositionRoot
{
	/// <summary>
	/// The entity engines, on the engine root and the ticker; the player's input components, met by
	/// the input manager; and the control settings of the garage slots with their menu.
	/// </summary>
	partial void InstallEngines()
	{
		EnginesRoot enginesRoot = new EnginesRoot();
		_container.Bind<IEntityFactory>().AsInstance(enginesRoot);
		_container.Bind<ProjectileFactory>().AsSingle<ProjectileFactory>();
		ProjectileSignal projectileSignal = new ProjectileSignal();
		_container.Bind<ProjectileSignal>().AsInstance(projectileSignal);
		Observable<LaunchParams> launchParams = new Observable<LaunchParams>();
		_container.Bind<Observable<LaunchParams>>().AsInstance(launchParams);
		InstallEngine(enginesRoot, new CraneAudioEngine());
		InstallEngine(enginesRoot, new EmpStunEngine());
		InstallEngine(enginesRoot, new ProjectileTrailEngine());
		InstallEngine(enginesRoot, new RocketSpawnEngine(projectileSignal, new ObserverRegistry(launchParams)));
		InstallEngine(enginesRoot, new VehicleLiftEngine());

		// The key mapper reads its key tables when it is built, so the battle's start builds it with
		// the mode controller and adds it to the input manager (StartBattle).
		_container.Bind<ConnectionController>().AsInstance(new ModeController());
		_container.Bind<InputServiceManager>().AsSingle<InputServiceManager>();
		_ticker.Add(_container.Build<InputServiceManager>());
		InputManager inputManager = new InputManager();
		_container.Bind<InputManager>().AsInstance(inputManager);
		CharacterInputSource characterInput = new CharacterInputSource();
		_container.Bind<ICharacterInputSource>().AsInstance(characterInput);
		MModeNotifier mapMode = new MModeNotifier();
		_container.Bind<MModeNotifier>().AsInstance(mapMode);
		inputManager.AddComponent(characterInput);
		inputManager.AddComponent(mapMode);
		_ticker.Add(inputManager);
		_container.Bind<InputBindingCatalog>().AsSingle<InputBindingCatalog>();

		_container.Bind<InputDeviceService>().AsSingle<InputDeviceService>();
		_container.Bind<GarageStore>().AsSingle<GarageStore>();
		_container.Bind<ControlSettingsPresenter>().AsSingle<ControlSettingsPresenter>();
		GameObject menu = new GameObject("RobotSettingsView");
		RobotSettingsView view = menu.AddComponent<RobotSettingsView>();
		view.controlTypeList = menu.AddComponent<UIPopupList>();
		view.verticalStrafingToggle = menu.AddComponent<UIToggle>();
		menu.SetActive(false);
		_container.Build<ControlSettingsPresenter>().SetView(view);
	}

	private void InstallEngine<T>(EnginesRoot enginesRoot, T engine) where T : IEngine, ITickable
	{
		_container.Inject(engine);
		enginesRoot.AddEngine(engine);
		_ticker.Add(engine);
	}
}
