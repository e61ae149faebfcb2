using System;
using System.Collections.Generic;
using Mothership;
using PlayMaker;
using PlayMaker.Tutorial;
using Robocraft.GUI;
using Simulation.Hardware.Weapons;
using Svelto.IoC;
using Svelto.Observer.IntraNamespace;
using Svelto.Tasks;
using UnityEngine;
using Xunit;

public sealed class GarageTests
{
    private sealed class Probe
    {
        [Inject] internal TargetLookup Targets { get; set; }
    }

    private sealed class Texts : dqc, IGenericComponentDataContainer
    {
        private readonly string[] _items;

        public Texts(params string[] items)
        {
            _items = items;
        }

        public int __n058fcca191ce08ce0564bd6e() { return _items.Length; }
        public T __n01fbf7ed56e1e8a53d89762b<T>(int index) { return (T)(object)_items[index]; }
        public T UnpackData<T>() { return (T)(object)_items[0]; }
    }

    [Fact]
    public void TheGhostCubeTurnsRedWithItsReasonsAndGreenWhereItFits()
    {
        using (GameHost host = new GameHost())
        {
            List<InvalidPlacementType> flags = new List<InvalidPlacementType>();
            new Observer<InvalidPlacementType>(host.container.Build<InvalidPlacementObservable>()).AddAction(flags.Add);
            PlacementValidatorBase validator = host.container.Build<PlacementValidatorBase>();
            GhostCube ghost = new GhostCube { finalGridPos = new Int3(300, 2, 2), rotation = new Quaternion(0f, 0.3826834f, 0f, 0.9238795f) };

            Assert.False(validator.IsPlacementValid(ghost));
            Assert.False(validator.ValidatePlacement(ghost));
            ghost.finalGridPos = new Int3(4, 0, 255);
            ghost.rotation = new Quaternion(0f, 0.7071068f, 0f, 0.7071068f);
            Assert.True(validator.IsPlacementValid(ghost));
            Assert.True(validator.ValidatePlacement(ghost));
            Assert.Equal(new[] { InvalidPlacementType.OutsideGrid | InvalidPlacementType.NotAligned, InvalidPlacementType.None }, flags);
            // The checker adds no rules of its own.
            Assert.True(host.container.Build<ICubePlacementCheck>().CanPlace(new Vector3(-1f, 0f, 0f), ghost.rotation, new CubeTypeID()));
        }
    }

    [Fact]
    public void TheCategoryTabsSelectOnlyEnabledCategoriesAndAChangeStopsAtItsLogLine()
    {
        using (GameHost host = new GameHost())
        {
            CubeCategoryToggles toggles = host.container.Build<CubeCategoryToggles>();
            List<CubeCategory> selected = new List<CubeCategory>();
            toggles.CategorySelected = selected.Add;
            toggles.CategoryChanged = (category, state) => throw new InvalidOperationException("not reached");

            Assert.True(toggles.TrySelect(CubeCategory.Chassis));
            toggles.SetEnabled(CubeCategory.Chassis, true, false);
            Assert.ThrowsAny<Exception>(() => toggles.SetEnabled(CubeCategory.Chassis, false, false));
            Assert.False(toggles.TrySelect(CubeCategory.Chassis));
            Assert.Equal(new[] { CubeCategory.Chassis }, selected);
        }
    }

    [Fact]
    public void SwitchingTheGarageSlotBringsItsRobotAndTellsTheListenersOnce()
    {
        using (GameHost host = new GameHost())
        {
            GarageStore garage = host.container.Build<GarageStore>();
            MachineLoadout loadout = new MachineLoadout(301);
            garage.SetLoadout(2, loadout);
            List<uint> heard = new List<uint>();
            garage.adqh(heard.Add);
            GarageHandler handler = host.container.Build<NavigationService>().garage;

            handler.ChangeGarage(2);
            handler.ChangeGarage(2);

            Assert.Equal(new uint[] { 2 }, heard);
            Assert.Same(loadout, garage.CurrentProgress());
        }
    }

    [Fact]
    public void RenameAndPurchaseStopAtTheirDialogKeysOnlyPastTheirGuards()
    {
        using (GameHost host = new GameHost())
        {
            GarageHandler handler = host.container.Build<NavigationService>().garage;
            GarageStore garage = host.container.Build<GarageStore>();
            GarageView view = UnityEngine.Object.FindObjectOfType<GarageView>();

            handler.RequestRename(" ");
            view.garagePurchase.OnPurchaseRequested();
            garage.slotLimit = 1;

            Assert.ThrowsAny<Exception>(() => handler.RequestRename("Tank"));
            Assert.ThrowsAny<Exception>(() => view.garagePurchase.OnPurchaseRequested());
        }
    }

    [Fact]
    public void TheLoadoutScreenShowsTheWeaponsSwapsThemAndDeletesOnConfirm()
    {
        using (GameHost host = new GameHost())
        {
            GarageStore garage = host.container.Build<GarageStore>();
            garage.SetLoadout(0, new MachineLoadout(301, 0, 402));
            garage.RefreshMachine();
            WeaponReorderScreen screen = host.container.Build<WeaponReorderScreen>();
            WeaponReorderView view = UnityEngine.Object.FindObjectOfType<WeaponReorderView>();
            List<int> deleted = new List<int>();
            screen.AddSlotListener(deleted.Add);

            host.container.Build<GuiHandler>().ShowScreen(GuiScreens.ManageLoadoutScreen);
            Assert.True(view.IsActive());
            Assert.Equal("Weapon3Size1", view.buttons[0].sprite);
            Assert.Equal("ItemType3Title1Description", view.buttons[0].description);
            Assert.Null(view.buttons[1].sprite);
            Assert.True(view.buttons[0].selected);

            view.buttons[0].newIndex = 2;
            view.buttons[0].buttonState = WeaponReorderButton.State.WeaponCursorActivated;
            screen.OnButtonStateChanged(view.buttons[0]);
            Assert.Equal(402, view.buttons[0].itemDescriptorKey);
            Assert.Equal(301, view.buttons[2].itemDescriptorKey);
            Assert.Same(view.buttons[2].gameObject, view.highlighted);

            view.buttons[2].buttonState = WeaponReorderButton.State.WeaponDeleteActivated;
            screen.OnButtonStateChanged(view.buttons[2]);
            Assert.Equal("ActivateConfigurableItemStringID", view.confirmDeleteText);
            screen.OnButtonPressed(ButtonType.WeaponReorderDeleteConfirm);
            Assert.Equal(new[] { 301 }, deleted);
            Assert.Null(view.confirmDeleteText);

            host.container.Build<GuiHandler>().ShowScreen(GuiScreens.BuildMode);
            Assert.False(view.IsActive());
        }
    }

    [Fact]
    public void TheLoadoutKeyStopsAtTheHiddenFeatureName()
    {
        using (GameHost host = new GameHost())
        {
            host.RunFrames(1);
            host.container.Build<InputServiceManager>().TapAction(InputMask.UserInputCategory.BuildModeInputAxis, 3);
            host.RunFrames(1);

            Assert.Contains("Exception", host.Log);
            Assert.Equal(GuiScreens.BuildMode, host.container.Build<GuiHandler>().CurrentScreen());
        }
    }

    [Fact]
    public void ACodeIsTradedForItsTokenAndItsCrateKeysAreSentOnceConfirmed()
    {
        string sent = null;
        WWW.server[HoardTokenService.TokenAddress] = code => code == "GIFT" ? "{\"name\":\"Bolt crate\",\"payload\":\"{\\\"crates\\\":[\\\"K1\\\"]}\"}" : null;
        WWW.server[WebRequestService.CrateKeysAddress] = body => sent = body;
        try
        {
            using (GameHost host = new GameHost())
            {
                EnterCodeScreenController controller = host.container.Build<EnterCodeScreenController>();
                host.container.Build<GuiHandler>().ShowScreen(GuiScreens.EnterCodeScreen);
                Assert.True(controller.codeScreen.IsActive());
                UIInput input = new GameObject("CodeField").AddComponent<UIInput>();
                input.isSelected = true;
                UICamera.selectedObject = input.gameObject;

                controller.SubmitCode("GIFT");
                Assert.Equal("ConnectingForLoadTipStringID", GameObject.Find("_GenericLoadingScreen").GetComponent<GenericLoadingScreen>().text);
                Assert.False(input.isSelected);
                Assert.Null(UICamera.selectedObject);
                host.RunFrames(1);
                Assert.Null(GameObject.Find("_GenericLoadingScreen"));
                Assert.Equal("Bolt crate", controller.codeScreen.confirmText);
                Assert.True(Fabric.EventManager.Instance.IsEventActive("ValidCode", controller.codeScreen.gameObject));
                Assert.Null(sent);

                controller.codeScreen.OnConfirmClicked();
                host.RunFrames(1);
                Assert.Equal("{\"crates\":[\"K1\"]}", sent);

                controller.SubmitCode("WRONG");
                host.RunFrames(1);
                Assert.Null(GameObject.Find("_GenericLoadingScreen"));
                Assert.Null(controller.codeScreen.confirmText);
            }
        }
        finally
        {
            WWW.server.Clear();
        }
    }

    [Fact]
    public void TestModeIsRefusedWhileAPopupIsUpAndOtherwiseStopsAtItsHiddenMapName()
    {
        using (GameHost host = new GameHost())
        {
            GuiHandler screens = host.container.Build<GuiHandler>();
            XsollaEmbeddedView store = UnityEngine.Object.FindObjectOfType<XsollaEmbeddedView>();
            store.gameObject.SetActive(true);

            screens.ShowScreen(GuiScreens.TestMode);
            Assert.Equal(GuiScreens.BuildMode, screens.CurrentScreen());
            store.gameObject.SetActive(false);
            Assert.ThrowsAny<Exception>(() => screens.ShowScreen(GuiScreens.TestMode));
        }
    }

    [Fact]
    public void TheStoreCloseButtonTellsItsListenersAndShowAndHideStopAtTheirHiddenKeys()
    {
        using (GameHost host = new GameHost())
        {
            XsollaWebPopup popup = (XsollaWebPopup)host.container.Build<PopupViewBase>();
            XsollaEmbeddedView store = UnityEngine.Object.FindObjectOfType<XsollaEmbeddedView>();
            int closed = 0;
            popup.AddCloseListener(() => closed++);

            store.OnCloseClicked();
            Assert.Equal(1, closed);
            Assert.ThrowsAny<Exception>(() => ((PopupViewBase)popup).Show("shop"));
            Assert.False(((PopupViewBase)popup).IsVisible());
            store.gameObject.SetActive(true);
            Assert.ThrowsAny<Exception>(() => ((PopupViewBase)popup).__nffa608ed57e1584c22fe0c71());
            Assert.False(((PopupViewBase)popup).IsVisible());
            Assert.False(host.container.Build<ViewManager>().storeSignedIn);
        }
    }

    [Fact]
    public void TheTutorialRoutesNodeMessagesAndAnswersWhetherTheTargetRobotDied()
    {
        using (GameHost host = new GameHost())
        {
            SimulationTutorialPresenter tutorial = host.container.Build<SimulationTutorialPresenter>();
            MessageRouter router = host.container.Build<MessageRouter>();
            List<string> done = new List<string>();
            Dictionary<Type, Action<IPlayMakerDataRequest>> requests = new Dictionary<Type, Action<IPlayMakerDataRequest>>();
            tutorial.RegisterRequestHandler((type, handler) => requests[type] = handler);
            List<bool> answers = new List<bool>();
            Action ask = () => requests[typeof(CheckTargetRobotDestroyedRequest)](new CheckTargetRobotDestroyedRequest(r => answers.Add(r.destroyed)));

            router.Dispatch(() => done.Add("launch"), new LaunchIntoTestModeNodeInputParameters());
            router.Dispatch(() => done.Add("plain"), new Message());
            Authentication.User.Instance().Username = "me";
            host.container.Build<MenuNavigator>().GetData().Add(new LogbookPlayerRobotsData { Owner = "me", RobotId = 1 });
            router.Dispatch(() => done.Add("spawn"), new SpawnEnemyIntoTestModeNodeParameters());
            Assert.Equal(new[] { "launch", "plain", "spawn" }, done);
            Assert.Contains("Launch into test mode requested", host.Log);

            // The killed robot is a player target; its destruction sound (told after the tutorial)
            // stops at its hidden string.
            host.container.Build<TargetRegistry>().RegisterTarget(TargetType.Player, 7, 0);
            EventBus2 events = host.container.Build<EventBus2>();
            ask();
            Assert.ThrowsAny<Exception>(() => events.DispatchTargetKilled(7, 3));
            ask();
            Assert.ThrowsAny<Exception>(() => events.DispatchTargetKilled(7, 0));
            ask();
            Assert.Equal(new[] { false, false, true }, answers);

            host.container.Build<GuiHandler>().ShowScreen(GuiScreens.SimulationTutorialScreen);
            Assert.True(tutorial.IsInputBlocked());
            tutorial.CloseScreen();
            Assert.False(tutorial.IsInputBlocked());
        }
    }

    [Fact]
    public void TheAudioFollowsTheLanguageWhileTheProgramRuns()
    {
        try
        {
            Fabric.FabricManager audio;
            using (GameHost host = new GameHost())
            {
                audio = Fabric.FabricManager.Instance;
                Assert.Equal("English", audio.language);
                Localization.language = "French";
                Assert.Equal("French", audio.language);
            }
            Localization.language = "German";
            Assert.Equal("French", audio.language);
        }
        finally
        {
            Localization.language = "English";
        }
    }

    [Fact]
    public void ANameTagShowsThePlayersNameOnceTheTargetIsRegistered()
    {
        using (GameHost host = new GameHost())
        {
            GameObject robot = new GameObject("robot");
            UILabel label = new GameObject("NameTag").AddComponent<UILabel>();
            TaskRunner.Instance.Run(host.container.Build<IPromptAnimator>().AnimatePrompt(robot, label));
            host.RunFrames(2);
            Assert.Null(label.text);

            host.container.Inject(new Probe()).Targets.AddTarget(TargetType.Player, 5, robot);
            host.container.Build<MachineLookupService>().AddPlayer(TargetType.Player, 5, 2);
            host.container.Build<aew>().SetName(2, "PlayerName2");
            host.RunFrames(1);
            Assert.Equal("PlayerName2", label.text);
        }
    }

    [Fact]
    public void TheScreenStyleReachesTheRegisteredViewsUntilTheyLeave()
    {
        using (GameHost host = new GameHost())
        {
            List<ViewStyle> styles = new List<ViewStyle>();
            TextStyleProbe view = new TextStyleProbe(styles);
            EventBus bus = host.container.Build<EventBus>();
            bus.Register(view);
            host.container.Build<GuiHandler>().ShowScreen(GuiScreens.ManageLoadoutScreen);
            bus.Unregister(view);
            host.container.Build<GuiHandler>().ShowScreen(GuiScreens.EnterCodeScreen);
            Assert.Equal(new[] { ViewStyle.Default, ViewStyle.Default }, styles);
        }
    }

    private sealed class TextStyleProbe : IFrameworkDestroyable
    {
        private readonly List<ViewStyle> _styles;

        public TextStyleProbe(List<ViewStyle> styles)
        {
            _styles = styles;
        }

        public void SetStyle(ViewStyle style)
        {
            _styles.Add(style);
        }
    }

    [Fact]
    public void ATextLabelShowsTheTextUnderItsKeyOrTheTextSentToIt()
    {
        GameObject labelObject = new GameObject("Label");
        labelObject.AddComponent<UILabel>();
        TextLabelComponent component = new TextLabelComponent();
        component.SetView(labelObject.AddComponent<GenericTextLabelComponentView>());
        component.SetDataKey(1);

        component.SetDataSource(new Texts("a", "b"));
        Assert.Equal("b", labelObject.GetComponent<UILabel>().text);
        component.HandleMessage(new GenericComponentMessage(MessageType.SetData, "", "", new Texts("sent")));
        Assert.Equal("sent", labelObject.GetComponent<UILabel>().text);
        component.SetDataKey(0);
        component.HandleMessage(new GenericComponentMessage(MessageType.RefreshData, "", "", null));
        Assert.Equal("a", labelObject.GetComponent<UILabel>().text);
    }
}
