using Mothership;
using Svelto.Factories;
using UnityEngine;
using ZenFulcrum.EmbeddedBrowser;

internal sealed partial class MainCompositionRoot
{
	private const int WeaponSlots = 5;

	/// <summary>
	/// The garage and the main menu: the audio plug-in and the language it speaks, the cube
	/// placement checks, the garage slots, the menu screens with their views (built hidden), the
	/// store popup, the simulation tutorial with the router of its node messages, and the labels.
	/// </summary>
	partial void InstallGarage()
	{
		GameObject audio = new GameObject("Fabric");
		audio.AddComponent<Fabric.EventManager>();
		audio.AddComponent<Fabric.FabricManager>();
		_container.BindSelf<LanguageSettingsHandler>();
		_container.Build<LanguageSettingsHandler>();

		_container.BindSelf<PlacementRules>();
		_container.Bind<ICubePlacementCheck>().AsSingle<CubePlacementChecker>();
		InvalidPlacementObservable invalidPlacement = new InvalidPlacementObservable();
		_container.Bind<InvalidPlacementObservable>().AsInstance(invalidPlacement);
		_container.Bind<PlacementValidatorBase>().AsInstance(_container.Inject(new CubePlacementValidator2(invalidPlacement)));
		_container.BindSelf<CubeCategoryToggles>();

		_container.Bind<IMachine>().AsInstance(_container.Build<GarageStore>());
		_container.BindSelf<NavigationService>();
		_container.BindSelf<DialogService>();
		new GarageHandler(_container);
		new GaragePurchaseController(BuildView<GarageView>("GarageView"), _container);

		StyleApplier styles = new StyleApplier();
		_container.Bind<StyleApplier>().AsInstance(styles);
		_container.Bind<EventBus>().AsInstance(styles);
		_container.BindSelf<GuiHandler>();
		GuiHandler screens = _container.Build<GuiHandler>();
		_container.Bind<ScreenStateService>().AsInstance(screens);

		GameObjectFactory prefabs = new GameObjectFactory();
		prefabs.RegisterPrefab(BuildView<GenericLoadingScreen>("GenericLoadingScreen").gameObject, "Mothership_Templates/GenericLoadingScreen");
		_container.Bind<IGameObjectFactory>().AsInstance(prefabs);
		_container.BindSelf<HoardTokenService>();
		_container.BindSelf<WebRequestService>();
		EnterCodeScreenController enterCode = _container.Inject(new EnterCodeScreenController());
		enterCode.codeScreen = BuildView<EnterCodeScreen>("EnterCodeScreen");
		screens.AddState(enterCode);
		_container.Bind<EnterCodeScreenController>().AsInstance(enterCode);

		GameObject store = new GameObject("XsollaStore");
		store.AddComponent<XsollaEmbeddedView>();
		new GameObject("Browser").AddComponent<Browser>().transform.SetParent(store.transform);
		_container.BindSelf<ViewManager>();
		_container.Bind<PopupViewBase>().AsInstance(_container.Inject(new XsollaWebPopup(store)));
		store.SetActive(false);

		_container.BindSelf<vb>();
		screens.AddState(_container.Inject(new TestModeScreen()));

		_container.BindSelf<MenuNavigator>();
		_container.BindSelf<SpawningPointRepository>();
		_container.BindSelf<EventBus2>();
		_container.BindSelf<FinishedReachedTutorial>();
		_container.BindSelf<LoadEnemyRobotToTestMode>();
		SimulationTutorialPresenter tutorial = _container.Inject(new SimulationTutorialPresenter(new TutorialContext(_container, screens)));
		tutorial.SetScreen(BuildView<SimulationTutorialScreen>("SimulationTutorialScreen"));
		screens.AddState(tutorial);
		_container.Bind<SimulationTutorialPresenter>().AsInstance(tutorial);
		MessageRouter tutorialMessages = new MessageRouter();
		tutorialMessages.RegisterHandlers(tutorial);
		_container.Bind<MessageRouter>().AsInstance(tutorialMessages);

		_container.BindSelf<LoacalLoadoutService>();
		WeaponReorderScreen weaponReorder = _container.Inject(new WeaponReorderScreen());
		weaponReorder.SetView(BuildWeaponReorderView());
		screens.AddState(weaponReorder);
		_container.Bind<WeaponReorderScreen>().AsInstance(weaponReorder);
		_ticker.Add(weaponReorder);

		_container.BindSelf<MachineLookupService>();
		_container.BindSelf<aew>();
		_container.Bind<IPromptAnimator>().AsSingle<LabelTextUpdater>();
		_container.BindSelf<cgw>();
	}

	private static T BuildView<T>(string name) where T : Component
	{
		GameObject view = new GameObject(name);
		T component = view.AddComponent<T>();
		view.SetActive(false);
		return component;
	}

	private static WeaponReorderView BuildWeaponReorderView()
	{
		WeaponReorderView view = BuildView<WeaponReorderView>("WeaponReorderView");
		view.buttons = new WeaponReorderButton[WeaponSlots];
		for (int i = 0; i < WeaponSlots; i++)
		{
			view.buttons[i] = new GameObject("WeaponSlot" + i).AddComponent<WeaponReorderButton>();
			view.buttons[i].transform.SetParent(view.transform);
		}
		view.weaponCursor = new GameObject("WeaponCursor").AddComponent<WeaponReorderCursor>();
		view.weaponCursor.transform.SetParent(view.transform);
		return view;
	}
}
