/*
 * Wires the garage into the container by binding services, building views as bare game objects,
 * and adding screen controllers to the one GuiHandler as its states. Some steps depend on earlier
 * ones: IMachine is bound to a GarageStore built from the binding that InstallEngines makes, and
 * the GuiHandler built here is bound as both ScreenStateService and ScreenNavigation. Every view
 * made through BuildView starts inactive. The weapon reorder view gets one button per weapon slot
 * and one button per ButtonType value.
 */
using Mothership;
using Svelto.Factories;
using UnityEngine;
using ZenFulcrum.EmbeddedBrowser;

internal sealed partial class MainCompositionRoot
{
	/// <summary>
	/// The count of weapon slot buttons on the reorder view, which are numbered 0 to 4.
	/// </summary>
	private const int WeaponSlots = 5;
	/// <summary>
	/// The count of garage slot buttons, which are numbered 0 to 4.
	/// </summary>
	private const int GarageSlots = 5;

	/// <summary>
	/// The garage and the main menu: the audio plug-in and the language it speaks, the cube
	/// placement checks, the garage view with its slot buttons, the menu screens with their views
	/// and widgets (built hidden), the store popup, the simulation tutorial with the router of its
	/// node messages, and the labels.
	/// </summary>
	partial void InstallGarage()
	{
		GameObject audio = new GameObject("Fabric");
		audio.AddComponent<Fabric.EventManager>();
		audio.AddComponent<Fabric.FabricManager>();
		_container.BindSelf<LanguageSettingsHandler>();
		// Built right after it is bound, so it exists as soon as the garage is installed.
		_container.Build<LanguageSettingsHandler>();

		_container.BindSelf<PlacementRules>();
		_container.Bind<ICubePlacementCheck>().AsSingle<CubePlacementChecker>();
		// The same instance goes both to the container and to the validator's constructor, so both
		// refer to one observable.
		InvalidPlacementObservable invalidPlacement = new InvalidPlacementObservable();
		_container.Bind<InvalidPlacementObservable>().AsInstance(invalidPlacement);
		// Inject fills the validator's dependencies before it is bound under its base type
		// PlacementValidatorBase.
		_container.Bind<PlacementValidatorBase>().AsInstance(_container.Inject(new PlacementRulesValidator(invalidPlacement)));
		_container.BindSelf<CubeCategoryToggles>();

		// Builds the GarageStore that InstallEngines bound and binds that instance as IMachine.
		_container.Bind<IMachine>().AsInstance(_container.Build<GarageStore>());
		_container.BindSelf<NavigationService>();
		_container.BindSelf<DialogService>();
		// One GarageHandler is shared by every slot button made below.
		GarageHandler garage = new GarageHandler(_container);
		GarageView garageView = new GameObject("GarageView").AddComponent<GarageView>();
		// Each slot from 0 to 4 gets a button that holds its slot number and the shared handler,
		// parented under the garage view.
		for (uint slot = 0; slot < GarageSlots; slot++)
		{
			GarageSlotButton slotButton = new GameObject("GarageSlot" + slot).AddComponent<GarageSlotButton>();
			slotButton.slot = slot;
			slotButton.garage = garage;
			slotButton.transform.SetParent(garageView.transform);
		}
		new GaragePurchaseController(garageView, _container);

		StyleApplier styles = new StyleApplier();
		_container.Bind<StyleApplier>().AsInstance(styles);
		// One StyleApplier is bound under two types, so StyleApplier and EventBus both resolve to
		// the same object.
		_container.Bind<EventBus>().AsInstance(styles);
		_container.BindSelf<GuiHandler>();
		// The built instance is bound as both ScreenStateService and ScreenNavigation, so both see
		// the states added below.
		GuiHandler screens = _container.Build<GuiHandler>();
		_container.Bind<ScreenStateService>().AsInstance(screens);
		_container.Bind<ScreenNavigation>().AsInstance(screens);

		GameObjectFactory prefabs = new GameObjectFactory();
		// The loading screen view is built inactive and registered under the path string that it
		// is looked up by.
		prefabs.RegisterPrefab(BuildView<GenericLoadingScreen>("GenericLoadingScreen").gameObject, "Mothership_Templates/GenericLoadingScreen");
		_container.Bind<IGameObjectFactory>().AsInstance(prefabs);
		_container.BindSelf<HoardTokenService>();
		_container.BindSelf<WebRequestService>();
		// The code field and the confirm button are parented to the controller's screen, so they
		// are shown and hidden with it.
		EnterCodeScreenController enterCode = _container.Inject(new EnterCodeScreenController());
		enterCode.codeScreen = BuildView<EnterCodeScreen>("EnterCodeScreen");
		UIInput codeField = new GameObject("CodeField").AddComponent<UIInput>();
		codeField.transform.SetParent(enterCode.codeScreen.transform);
		// Enter on the code field submits whatever text the field holds at that moment.
		EventDelegate.Add(codeField.onSubmit, () => enterCode.SubmitCode(codeField.value));
		new GameObject("CodeConfirm").AddComponent<EnterCodeConfirmButton>().transform.SetParent(enterCode.codeScreen.transform);
		screens.AddState(enterCode);
		_container.Bind<EnterCodeScreenController>().AsInstance(enterCode);

		GameObject store = new GameObject("XsollaStore");
		store.AddComponent<XsollaEmbeddedView>();
		new GameObject("Browser").AddComponent<Browser>().transform.SetParent(store.transform);
		_container.BindSelf<ViewManager>();
		_container.Bind<PopupViewBase>().AsInstance(_container.Inject(new XsollaWebPopup(store)));
		// The store is deactivated only after the popup has been made from it, with the browser
		// already its child.
		store.SetActive(false);

		_container.BindSelf<PopupFlow>();
		screens.AddState(_container.Inject(new TestModeScreen()));

		_container.BindSelf<MenuNavigator>();
		_container.BindSelf<SpawningPointRepository>();
		_container.BindSelf<DestructionEventBus>();
		_container.BindSelf<FinishedReachedTutorial>();
		_container.BindSelf<LoadEnemyRobotToTestMode>();
		// The tutorial context holds the container and the same GuiHandler to which the tutorial
		// is then added as a state.
		SimulationTutorialPresenter tutorial = _container.Inject(new SimulationTutorialPresenter(new TutorialContext(_container, screens)));
		tutorial.SetScreen(BuildView<SimulationTutorialScreen>("SimulationTutorialScreen"));
		screens.AddState(tutorial);
		_container.Bind<SimulationTutorialPresenter>().AsInstance(tutorial);
		MessageRouter tutorialMessages = new MessageRouter();
		// Registering the tutorial as handler makes messages sent through the bound MessageRouter
		// reach the tutorial presenter.
		tutorialMessages.RegisterHandlers(tutorial);
		_container.Bind<MessageRouter>().AsInstance(tutorialMessages);

		_container.BindSelf<LoacalLoadoutService>();
		WeaponReorderScreen weaponReorder = _container.Inject(new WeaponReorderScreen());
		// The view gets a back-reference to the screen before the screen takes the view.
		weaponReorder.SetView(BuildWeaponReorderView(weaponReorder));
		screens.AddState(weaponReorder);
		_container.Bind<WeaponReorderScreen>().AsInstance(weaponReorder);
		// Besides being a screen state, the reorder screen is added to the ticker.
		_ticker.Add(weaponReorder);

		_container.BindSelf<MachineLookupService>();
		_container.BindSelf<PlayerNameKeys>();
		_container.Bind<IPromptAnimator>().AsSingle<LabelTextUpdater>();
		_container.BindSelf<MessageService>();
	}

	/// <summary>
	/// AddComponent runs while the object is still active, so the component's Awake has already run
	/// by the time the view is hidden.
	/// </summary>
	private static T BuildView<T>(string name) where T : Component
	{
		GameObject view = new GameObject(name);
		T component = view.AddComponent<T>();
		view.SetActive(false);
		return component;
	}

	private static WeaponReorderView BuildWeaponReorderView(WeaponReorderScreen screen)
	{
		WeaponReorderView view = BuildView<WeaponReorderView>("WeaponReorderView");
		view.screen = screen;
		view.buttons = new WeaponReorderButton[WeaponSlots];
		// Slot i gets a WeaponSlot{i} button with a WeaponSlot{i}Delete child, so slot 0 gives
		// WeaponSlot0 and WeaponSlot0Delete.
		for (int i = 0; i < WeaponSlots; i++)
		{
			view.buttons[i] = new GameObject("WeaponSlot" + i).AddComponent<WeaponReorderButton>();
			view.buttons[i].transform.SetParent(view.transform);
			new GameObject("WeaponSlot" + i + "Delete").AddComponent<WeaponReorderDeleteButton>().transform.SetParent(view.buttons[i].transform);
		}
		view.weaponCursor = new GameObject("WeaponCursor").AddComponent<WeaponReorderCursor>();
		view.weaponCursor.transform.SetParent(view.transform);
		// Makes one button per ButtonType value, each named after its value, so adding a value to
		// the enum adds a button here.
		foreach (ButtonType type in System.Enum.GetValues(typeof(ButtonType)))
		{
			WeaponReorderViewButton button = new GameObject(type.ToString()).AddComponent<WeaponReorderViewButton>();
			button.type = type;
			button.transform.SetParent(view.transform);
		}
		return view;
	}
}
