using System;
using System.Collections.Generic;
using System.Linq;
using ExitGames.Client.Photon;
using Mothership;
using Simulation.Hardware.Weapons;
using Svelto.IoC;
using Svelto.Observer.IntraNamespace;
using Svelto.Tasks;
using UnityEngine;
using Xunit;

public sealed class GarageTests
{
    [Fact]
    public void TheGhostCubeTurnsRedWithItsReasonsAndGreenWhereItFits()
    {
        using (GameHost host = new GameHost())
        {
            // Collects, in order, every InvalidPlacementType the container's observable publishes,
            // for the check at the end.
            List<InvalidPlacementType> flags = new List<InvalidPlacementType>();
            new Observer<InvalidPlacementType>(host.container.Build<InvalidPlacementObservable>()).AddAction(flags.Add);
            PlacementValidatorBase validator = host.container.Build<PlacementValidatorBase>();
            // A position of 300 on x with a 45-degree turn about Y, for which the final assertion
            // expects OutsideGrid and NotAligned together.
            GhostCube ghost = new GhostCube { finalGridPos = new Int3(300, 2, 2), rotation = new Quaternion(0f, 0.3826834f, 0f, 0.9238795f) };

            Assert.False(validator.IsPlacementValid(ghost));
            Assert.False(validator.ValidatePlacement(ghost));
            // Moving to z 255 with a 90-degree turn about Y passes both checks.
            ghost.finalGridPos = new Int3(4, 0, 255);
            ghost.rotation = new Quaternion(0f, 0.7071068f, 0f, 0.7071068f);
            Assert.True(validator.IsPlacementValid(ghost));
            Assert.True(validator.ValidatePlacement(ghost));
            // The four checks publish only two values: the combined flags for the first pose, then
            // None for the second.
            Assert.Equal(new[] { InvalidPlacementType.OutsideGrid | InvalidPlacementType.NotAligned, InvalidPlacementType.None }, flags);
            // The checker adds no rules of its own.
            Assert.True(host.container.Build<ICubePlacementCheck>().CanPlace(new Vector3(-1f, 0f, 0f), ghost.rotation, new CubeTypeID()));
        }
    }

    [Fact]
    public void AGarageSlotsButtonSwitchesToItsSlotOnceAndLoadsItsRobotFromTheServer()
    {
        PhotonServer.Clear();
        // Operation 160 answers with the item keys 301, 0 and 402 under key 1 and with 3 under key
        // 2.
        PhotonServer.SetAnswer(123, new Dictionary<byte, object>());
        PhotonServer.SetAnswer(160, new Dictionary<byte, object> { { 1, new[] { 301, 0, 402 } }, { 2, 3 } });
        using (GameHost host = new GameHost())
        {
            GarageStore garage = host.container.Build<GarageStore>();

            UICamera.Click(GameObject.Find("GarageSlot2"));
            UICamera.Click(GameObject.Find("GarageSlot2"));
            // No frame has run yet, so index 2 still holds 0; three frames later it holds 402.
            Assert.Equal(0, garage.CurrentProgress().GetItemDescriptorKeyByIndex(2));
            // The new slot's default control settings are saved first.
            host.RunFrames(3);

            // Both operation 160 requests carry the slot index 2 as a uint under key 1, while
            // operation 123 goes out only once.
            Assert.Equal(new object[] { 2u, 2u }, PhotonServer.received.Where(r => r.OperationCode == 160).Select(r => r.Parameters[1]));
            Assert.Single(PhotonServer.received, r => r.OperationCode == 123);
            // Index 2 of the answered array is 402, and the 3 under key 2 becomes the slot limit.
            Assert.Equal(402, garage.CurrentProgress().GetItemDescriptorKeyByIndex(2));
            Assert.Equal(3u, garage.slotLimit);
        }
    }

    [Fact]
    public void TheLoadoutScreensClicksMoveAWeaponDeleteOnConfirmationAndConfirmClosesTheScreen()
    {
        PhotonServer.Clear();
        PhotonServer.SetAnswer(160, new Dictionary<byte, object> { { 1, new[] { 301, 0, 402 } }, { 2, 3 } });
        using (GameHost host = new GameHost())
        {
            UICamera.Click(GameObject.Find("GarageSlot0"));
            // The load waits behind the start's friend list request and its retries.
            host.RunFrames(4);
            GuiHandler screens = host.container.Build<GuiHandler>();
            screens.ShowScreen(GuiScreens.ManageLoadoutScreen);
            WeaponReorderView view = UnityEngine.Object.FindObjectOfType<WeaponReorderView>();
            // The first button shows the description key for item 301, and the second button,
            // whose key in the answer is 0, has no sprite.
            Assert.Equal("ItemType3Title1Description", view.buttons[0].description);
            Assert.Null(view.buttons[1].sprite);

            // Clicking a filled button puts its weapon on the cursor, and clicking the third
            // button drops it there: that button now holds 301, the cursor hides and the highlight
            // moves to it.
            UICamera.Click(view.buttons[0].gameObject);
            Assert.Equal("Weapon3Size1", view.weaponCursor.sprite);
            UICamera.Click(view.buttons[2].gameObject);
            Assert.Equal(301, view.buttons[2].itemDescriptorKey);
            Assert.False(view.weaponCursor.gameObject.activeSelf);
            Assert.Same(view.buttons[2].gameObject, view.highlighted);

            // Deleting asks for confirmation first, and confirming clears that text.
            UICamera.Click(GameObject.Find("WeaponSlot2Delete"));
            Assert.Equal("ActivateConfigurableItemStringID", view.confirmDeleteText);
            UICamera.Click(GameObject.Find("WeaponReorderDeleteConfirm"));
            Assert.Null(view.confirmDeleteText);

            // With a weapon on the cursor again, Confirm closes the view, hides the cursor and
            // returns to BuildMode.
            UICamera.Click(view.buttons[0].gameObject);
            Assert.True(view.weaponCursor.gameObject.activeSelf);
            UICamera.Click(GameObject.Find("Confirm"));
            Assert.False(view.IsActive());
            Assert.False(view.weaponCursor.gameObject.activeSelf);
            Assert.Equal(GuiScreens.BuildMode, screens.CurrentScreen());
        }
    }

    [Fact]
    public void TheLoadoutKeyStopsAtTheHiddenFeatureName()
    {
        using (GameHost host = new GameHost())
        {
            // The button state is static input state, so finally releases it even if the frame
            // throws.
            try
            {
                Input.SetButtonDown("BuildModeInputAxis3", true);
                host.RunFrames(1);
            }
            finally
            {
                Input.SetButtonDown("BuildModeInputAxis3", false);
            }
            // The frame of the press does not reach the screen's tick, but the next frame does,
            // and the current screen stays BuildMode.
            Assert.DoesNotContain("WeaponReorderScreen.Tick", host.Log);
            host.RunFrames(1);

            Assert.Contains("WeaponReorderScreen.Tick", host.Log);
            Assert.Equal(GuiScreens.BuildMode, host.container.Build<GuiHandler>().CurrentScreen());
        }
    }

    [Fact]
    public void ATypedCodeIsTradedForItsTokenAndItsCrateKeysAreSentOnceOnOk()
    {
        string sent = null;
        // Maps each address to a function from request body to response: the token address answers
        // only GIFT, with a payload that is itself a JSON string, and the crate key address
        // records the body it receives.
        WWW.server[HoardTokenService.TokenAddress] = code => code == "GIFT" ? "{\"name\":\"Bolt crate\",\"payload\":\"{\\\"crates\\\":[\\\"K1\\\"]}\"}" : null;
        WWW.server[WebRequestService.CrateKeysAddress] = body => sent = body;
        try
        {
            using (GameHost host = new GameHost())
            {
                host.container.Build<GuiHandler>().ShowScreen(GuiScreens.EnterCodeScreen);
                EnterCodeScreen screen = UnityEngine.Object.FindObjectOfType<EnterCodeScreen>();
                UIInput field = GameObject.Find("CodeField").GetComponent<UIInput>();
                UICamera.Click(field.gameObject);
                field.value = "GIFT";
                field.Submit();
                // Before any frame runs, submitting shows the loading screen with its text and
                // clears the UI selection.
                Assert.Equal("ConnectingForLoadTipStringID", GameObject.Find("_GenericLoadingScreen").GetComponent<GenericLoadingScreen>().text);
                Assert.Null(UICamera.selectedObject);
                // One frame completes the exchange: the loading screen is gone, the confirm text
                // is the token's name, and nothing has been sent yet.
                host.RunFrames(1);
                Assert.Null(GameObject.Find("_GenericLoadingScreen"));
                Assert.Equal("Bolt crate", screen.confirmText);
                Assert.True(Fabric.EventManager.Instance.IsEventActive("ValidCode", screen.gameObject));
                Assert.Null(sent);

                // Confirm sends the nested payload unescaped, and a second confirm sends nothing.
                UICamera.Click(GameObject.Find("CodeConfirm"));
                host.RunFrames(1);
                Assert.Equal("{\"crates\":[\"K1\"]}", sent);
                sent = null;
                UICamera.Click(GameObject.Find("CodeConfirm"));
                host.RunFrames(1);
                Assert.Null(sent);

                // A code that gets a null answer still removes the loading screen after a frame.
                field.value = "WRONG";
                field.Submit();
                host.RunFrames(1);
                Assert.Null(GameObject.Find("_GenericLoadingScreen"));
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
            // While the embedded store view is active, TestMode is refused and the screen stays
            // BuildMode. Once the view is inactive, the same call goes further and throws.
            store.gameObject.SetActive(true);

            screens.ShowScreen(GuiScreens.TestMode);
            Assert.Equal(GuiScreens.BuildMode, screens.CurrentScreen());
            store.gameObject.SetActive(false);
            Assert.ThrowsAny<Exception>(() => screens.ShowScreen(GuiScreens.TestMode));
        }
    }

    [Fact]
    public void TheTutorialScreenShownFromTheMenuBlocksTheInput()
    {
        using (GameHost host = new GameHost())
        {
            host.container.Build<GuiHandler>().ShowScreen(GuiScreens.SimulationTutorialScreen);
            Assert.True(host.container.Build<SimulationTutorialPresenter>().IsInputBlocked());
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
                // While the host runs, setting Localization.language changes the audio manager's
                // language at once.
                Localization.language = "French";
                Assert.Equal("French", audio.language);
            }
            // After Dispose, the change no longer reaches the audio manager, which keeps French.
            Localization.language = "German";
            Assert.Equal("French", audio.language);
        }
        finally
        {
            // Localization.language is static, so it goes back to English, the value this test
            // expects at start.
            Localization.language = "English";
        }
    }
}
