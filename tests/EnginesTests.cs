/*
 * Builds entities through the container's entity factory and checks what the engines leave on
 * them. Each entity is backed by one Part that implements every component interface, and the tests
 * run host frames between steps. Machines and the parts that serve them meet by id: a lift part's
 * Id, or a crane's machine id, names the machine entity. Several tests call Dispatch on a part's
 * dispatchers with an entity id to start projectile, launcher and lift handling. The last tests
 * check the input manager, mode controller, binding catalog and settings presenter, each built
 * from the container.
 */
using System;
using System.Collections.Generic;
using Rewired;
using Simulation.Hardware.Weapons.RocketLauncher;
using Svelto.DataStructures;
using Svelto.ECS;
using Svelto.ECS.Legacy;
using Svelto.ES.Legacy;
using Svelto.Observer;
using UnityEngine;
using Xunit;

public sealed class EnginesTests
{
    /// <summary>The implementor of every component an entity in these tests is built with.</summary>
    internal sealed class Part : IMachineIdSource, DirectionSource, IAudioLevel, IAudioObject, LiftState, PowerComponent,
        IPlayingAudio, PlayerAvatar, InputState, MovementData, Simulation.IMachineStunComponent, IBotControlData,
        IMachineControlSource, IOwnerVehicle, IRotorSource, ViewMotorPart, IProjectileStopSource, IProjectileTrail, ITrailStart, FireSource, IWeaponFireEvents,
        IWeaponFireStats, IEmpLocator, IEmpCountdown, IEmpEvents
    {
        /// <summary>
        /// Returned by GetMachineId. The crane test sets it to name the machine entity the crane
        /// belongs to.
        /// </summary>
        public int machineId;
        /// <summary>
        /// Read through isNegative. The rotor test sets it before a thruster dispatch, and the
        /// crane test sets it on the crane part.
        /// </summary>
        public bool negative;
        /// <summary>
        /// These are returned by GetStartPoint, GetDirection and GetFallbackPoint. The direction
        /// also backs GetVector and SetVector, so those two share one value.
        /// </summary>
        public Vector3 start, direction, fallback;
        /// <summary>
        /// Handed out by GetStoppedDispatcher, and dispatched by the trail test with the
        /// projectile's entity id.
        /// </summary>
        public readonly Dispatcher<IProjectileStopSource, int> stopped;
        /// <summary>
        /// Handed out by GetDispatcher, and dispatched by the launcher test once per shot.
        /// </summary>
        public readonly Dispatcher<FireSource, int> fired;

        /// <summary>
        /// Creates each dispatcher with this part as its sender. The chained assignment gives
        /// onFireSound, onRecoil and onAmmoChanged one shared dispatcher, so a handler added to any
        /// of them is on all three. onFireEffect gets its own dispatcher.
        /// </summary>
        public Part()
        {
            thrusterValueChanged = new Dispatcher<DirectionSource, int>(this);
            stopped = new Dispatcher<IProjectileStopSource, int>(this);
            fired = new Dispatcher<FireSource, int>(this);
            onFireEffect = new Dispatcher<IWeaponFireEvents, int>(this);
            onFireSound = onRecoil = onAmmoChanged = new Dispatcher<IWeaponFireEvents, int>(this);
            activateEmpStun = new Dispatcher<IEmpEvents, int>(this);
        }

        public int GetMachineId() { return machineId; }
        public bool isNegative() { return negative; }
        public Dispatcher<DirectionSource, int> thrusterValueChanged { get; }
        public int audioLevel { get; set; }
        public GameObject audioGO { get; set; }
        public bool lifting { get; set; }
        public bool lowering { get; set; }
        public float currentPower { get; set; }
        public float power { get; set; }
        public float powerChangeRate { get; set; }
        public string playingAudio { get; set; }
        public bool ownedByMe { get; set; }
        public bool ownedByAi { get; set; }
        public bool isOnMyTeam { get; set; }
        public int ownerId { get; set; }
        public int ownerMachineId { get; set; }
        public bool inputRise { get; set; }
        public bool inputLower { get; set; }
        public bool inputRight { get; set; }
        public bool inputLeft { get; set; }
        public bool inputForward { get; set; }
        public bool inputBack { get; set; }
        public bool inputLegacyStrafeLeft { get; set; }
        public bool inputLegacyStrafeRight { get; set; }
        public Rigidbody Rigidbody { get; set; }
        public bool stunned { get; set; }
        public bool updateRequired { get; set; }
        public InputWrapper machineControl { get; set; }
        public bool isAi { get; set; }
        public int Id { get; set; }
        public CubeFaceState rotorData { get; set; }
        public Transform transform { get; set; }
        public Dispatcher<IProjectileStopSource, int> GetStoppedDispatcher() { return stopped; }
        public int frameCount { get; set; }
        public GameObject trailRendererObject { get; set; }
        public TrailRenderer projectileTrail { get; set; }
        public float disableCountdown { get; set; }
        public Vector3 GetStartPoint() { return start; }
        public Vector3 GetDirection() { return direction; }
        public Vector3 GetFallbackPoint() { return fallback; }
        public Vector3 GetVector() { return direction; }
        public void SetVector(Vector3 value) { direction = value; }
        public Dispatcher<FireSource, int> GetDispatcher() { return fired; }
        public Dispatcher<IWeaponFireEvents, int> onFireEffect { get; }
        public Dispatcher<IWeaponFireEvents, int> onFireSound { get; }
        public Dispatcher<IWeaponFireEvents, int> onRecoil { get; }
        public Dispatcher<IWeaponFireEvents, int> onAmmoChanged { get; }
        public float signalStrength { get; set; }
        public GameObject empLocatorObject { get; set; }
        public float countdownTimer { get; set; }
        public float countdown { get; set; }
        public Dispatcher<IEmpEvents, int> activateEmpStun { get; }
    }

    /// <summary>
    /// Hands the node builders and the part to the descriptor, so every node of the entity is
    /// filled from that one implementor.
    /// </summary>
    private sealed class Entity : EntityDescriptor
    {
        public Entity(object implementor, params INodeBuilder[] nodes) : base(nodes, implementor)
        {
        }
    }

    /// <summary>
    /// Builds one entity under the given id. That id is what later dispatches pass by reference and
    /// what lift parts point at through Id.
    /// </summary>
    private static void Build(GameHost host, int id, Part part, params INodeBuilder[] nodes)
    {
        host.container.Build<IEntityFactory>().BuildEntity(id, new Entity(part, nodes));
    }

    /// <summary>
    /// Each call makes a fresh rigidbody on a new GameObject, alongside the given input.
    /// </summary>
    private static Part Vehicle(InputWrapper input)
    {
        return new Part { Rigidbody = new GameObject("body").AddComponent<Rigidbody>(), machineControl = input };
    }

    [Fact]
    public void AVehicleWithAnUpwardsRotorRisesWithItsInput()
    {
        using (GameHost host = new GameHost())
        {
            Part vehicle = Vehicle(new InputWrapper { moveUpwards = true, forwardAxis = 1f });
            Build(host, 1, vehicle, new NodeBuilder<MachineNode>());
            // The rotor's Id of 1 ties it to vehicle entity 1, and its face points up.
            Build(host, 2, new Part { Id = 1, rotorData = new CubeFaceState { face = CubeFace.Up } }, new NodeBuilder<LiftNode>());
            host.RunFrames(1);
            Assert.True(vehicle.inputRise && vehicle.inputForward && vehicle.lifting);
            Assert.False(vehicle.inputLower || vehicle.inputLeft || vehicle.lowering);
            Assert.Equal(2f / 3f, vehicle.power, 4);
        }
    }

    [Fact]
    public void AiStunnedAndRotorlessVehiclesAreLeftAloneAndAFlippedRotorIsDropped()
    {
        using (GameHost host = new GameHost())
        {
            // All four vehicles share this input asking to move down, so only their other state
            // decides which of them lowers.
            InputWrapper input = new InputWrapper { moveDown = true };
            Part ai = Vehicle(input);
            ai.ownedByAi = true;
            Part stunned = Vehicle(input);
            stunned.stunned = true;
            Part local = Vehicle(input);
            local.ownedByMe = true;
            Part rotorless = Vehicle(input);
            Build(host, 1, ai, new NodeBuilder<MachineNode>());
            Build(host, 2, stunned, new NodeBuilder<MachineNode>());
            Build(host, 3, local, new NodeBuilder<MachineNode>());
            Build(host, 4, rotorless, new NodeBuilder<MachineNode>());
            // Entity 20 also points at vehicle 3, but through a Left face, and ends up not
            // selected.
            Part rotor = new Part { Id = 3, rotorData = new CubeFaceState { face = CubeFace.Left } };
            for (int id = 1; id <= 3; id++)
            {
                Build(host, 10 + id, new Part { Id = id, rotorData = new CubeFaceState { face = CubeFace.Down } }, new NodeBuilder<LiftNode>());
            }
            Build(host, 20, rotor, new NodeBuilder<LiftNode>());
            // Vehicle 4's only lift part is marked AI and keeps a default face state.
            Build(host, 21, new Part { Id = 4, isAi = true, rotorData = new CubeFaceState() }, new NodeBuilder<LiftNode>());
            host.RunFrames(1);
            // Only the locally owned vehicle lowers. AI ownership, a stun, or the rotor set up for
            // vehicle 4 each leave the flag off.
            Assert.False(ai.lowering || stunned.lowering || rotorless.lowering);
            Assert.True(local.lowering);
            Assert.False(rotor.rotorData.isSelected);

            // Marking the rotor negative and dispatching its own entity id sets the update flag on
            // vehicle 3, which it drives.
            rotor.negative = true;
            int rotorId = 20;
            rotor.thrusterValueChanged.Dispatch(ref rotorId);
            Assert.True(local.updateRequired);
        }
    }

    [Fact]
    public void AStoppedProjectilesTrailIsPlacedThenHiddenAQuarterSecondLater()
    {
        using (GameHost host = new GameHost())
        {
            GameObject trail = new GameObject("trail");
            Part projectile = new Part
            {
                transform = new GameObject("projectile").transform, trailRendererObject = trail, projectileTrail = trail.AddComponent<TrailRenderer>(),
                start = Vector3.zero, direction = new Vector3(0f, 0f, 1f), fallback = new Vector3(0f, 0f, 0.1f)
            };
            // The trail is a child of the projectile, so its local position shows whether it has
            // been put back onto the projectile.
            trail.transform.SetParent(projectile.transform);
            Build(host, 5, projectile, new NodeBuilder<ProjectileTrailNode>());
            host.RunFrames(1);
            Assert.Equal(new Vector3(0f, 0f, 0.3f), trail.transform.position);
            host.RunFrames(1);
            // The second frame returns the trail to the projectile's origin.
            Assert.Equal(Vector3.zero, trail.transform.localPosition);

            int id = 5;
            projectile.stopped.Dispatch(ref id);
            // At 0.1 s a frame, two frames is 0.2 s, still under a quarter second, so the
            // projectile stays active. The third frame, at 0.3 s, hides it and clears its frame
            // count.
            host.RunFrames(2);
            Assert.True(projectile.transform.gameObject.activeSelf);
            host.RunFrames(1);
            Assert.False(projectile.transform.gameObject.activeSelf);
            Assert.Equal(0, projectile.frameCount);
        }
    }

    [Fact]
    public void ALauncherBuildsRocketsWithItsOwnersLaunchParamsAndLaunchesThemApart()
    {
        using (GameHost host = new GameHost())
        {
            // Player 3 owns the launcher locally. Its transform position is where the rockets
            // start.
            Part launcher = new Part { ownerId = 3, ownedByMe = true, transform = new GameObject("launch point").transform, signalStrength = 0.5f };
            launcher.transform.position = new Vector3(1f, 2f, 3f);
            Build(host, 9, launcher, new NodeBuilder<RocketNode>());
            List<float> signals = new List<float>();
            new Observer<float>(host.container.Build<ProjectileSignal>()).AddAction((ref float s) => signals.Add(s));
            List<int> effects = new List<int>();
            launcher.onFireEffect.subscribers += (sender, nodeId) => effects.Add(nodeId);
            // Launch params for owner 3 are dispatched before the second rocket part is built. The
            // rockets then carry the second argument, 4, as their target player.
            LaunchParams launchParams = new LaunchParams(3, 4, 5, true, new Byte3(1, 2, 3));
            host.container.Build<Observable<LaunchParams>>().Dispatch(ref launchParams);
            Build(host, 10, new Part { ownerId = 3 }, new NodeBuilder<RocketNode>());

            int id = 9;
            // Two shots from entity 9 make two rocket objects. Each shot also raises the signal
            // strength and a fire effect carrying the launcher's id.
            launcher.fired.Dispatch(ref id);
            launcher.fired.Dispatch(ref id);
            RocketLauncherProjectileMonoBehaviour[] rockets = UnityEngine.Object.FindObjectsOfType<RocketLauncherProjectileMonoBehaviour>();
            Assert.Equal(2, rockets.Length);
            Assert.Equal(4, rockets[0].launchParams.targetPlayerId);
            Assert.Equal(new Vector3(1f, 2f, 3f), rockets[1].transform.position);
            Assert.Equal(new[] { 0.5f, 0.5f }, signals);
            Assert.Equal(new[] { 9, 9 }, effects);

            // The first rocket is active after one frame. The second stays hidden through two
            // frames and is active by the fourth, so the launches are spread over frames.
            host.RunFrames(1);
            Assert.True(rockets[0].gameObject.activeSelf);
            Assert.False(rockets[1].gameObject.activeSelf);
            host.RunFrames(1);
            Assert.False(rockets[1].gameObject.activeSelf);
            host.RunFrames(2);
            Assert.True(rockets[1].gameObject.activeSelf);
        }
    }

    [Fact]
    public void AMachineWithNoActiveCraneStopsItsLiftSound()
    {
        using (GameHost host = new GameHost())
        {
            Fabric.EventManager audio = new GameObject("audio").AddComponent<Fabric.EventManager>();
            Part machine = new Part { audioGO = new GameObject("machine"), playingAudio = "lift" };
            // The sound is playing before either entity exists. The assertions after the builds,
            // made before any frame runs, show the builds themselves stopped it.
            audio.PostEvent("lift", Fabric.EventAction.PlaySound, null, machine.audioGO);
            Build(host, 4, machine, new NodeBuilder<MachineLiftAudioNode>());
            // The only crane of machine 4 is marked negative and has audio level 2.
            Build(host, 40, new Part { machineId = 4, negative = true, audioLevel = 2 }, new NodeBuilder<CraneNode>());
            Assert.False(audio.IsEventActive("lift", machine.audioGO));
            Assert.Equal(string.Empty, machine.playingAudio);
            host.RunFrames(1);
            Assert.DoesNotContain("Exception", host.Log);

            // A machine after the silent one still gets its lift parameters, up to their hidden name.
            Build(host, 5, new Part { audioGO = new GameObject("lifting"), playingAudio = "lift", lifting = true, power = 1f }, new NodeBuilder<MachineLiftAudioNode>());
            // The frame runs the engine over a machine that is lifting at full power, and that
            // leaves the engine's tick in the log.
            host.RunFrames(1);
            Assert.Contains("CraneAudioEngine.Tick", host.Log);
        }
    }

    [Fact]
    public void AnEmpWhoseLocatorIsHiddenIsNotCountedDown()
    {
        using (GameHost host = new GameHost())
        {
            GameObject locator = new GameObject("emp");
            // The locator is hidden before the build. Thirty frames would pass the 2 s countdown
            // at 0.1 s a frame, yet the timer and the stun event stay untouched.
            locator.SetActive(false);
            Part emp = new Part { empLocatorObject = locator, countdownTimer = 2f, countdown = 2f };
            bool stunned = false;
            emp.activateEmpStun.subscribers += (sender, id) => stunned = true;
            Build(host, 6, emp, new NodeBuilder<EmpNode>());
            host.RunFrames(30);
            Assert.Equal(2f, emp.countdownTimer);
            Assert.False(stunned);
        }
    }

    /// <summary>
    /// Records the listeners registered with it and counts ReadInput calls. This lets the test see
    /// what the input manager wires up and how often it reads.
    /// </summary>
    private sealed class KeySource : IComponent, IInputReader
    {
        public readonly List<IInputListener> listeners = new List<IInputListener>();
        public int reads;

        public void RegisterListener(IInputListener listener) { listeners.Add(listener); }
        public void UnregisterListener(IInputListener listener) { listeners.Remove(listener); }
        public void ReadInput() { reads++; }
    }

    [Fact]
    public void TheInputManagerMeetsSourcesWithTheCharacterInputAndMapListenersAndReadsThemEachFrame()
    {
        using (GameHost host = new GameHost())
        {
            KeySource source = new KeySource();
            host.container.Build<InputManager>().AddComponent(source);
            ICharacterInputSource characterInput = host.container.Build<ICharacterInputSource>();
            MModeNotifier mapMode = host.container.Build<MModeNotifier>();
            // Registration order is character input first, then map mode.
            Assert.Equal(new IInputListener[] { characterInput, mapMode }, source.listeners);
            host.RunFrames(2);
            // The source is read once per frame: two frames, two reads.
            Assert.Equal(2, source.reads);

            CharacterInputData frame = new CharacterInputData();
            // The frame is handled before the listener is added and again after it is removed, so
            // only the middle call is recorded. Removal works with a fresh seen.Add delegate
            // because delegates with the same target and method compare equal.
            characterInput.HandleCharacterInput(frame);
            List<CharacterInputData> seen = new List<CharacterInputData>();
            characterInput.AddCharacterInputListener(seen.Add);
            characterInput.HandleCharacterInput(frame);
            characterInput.RemoveCharacterInputListener(seen.Add);
            characterInput.HandleCharacterInput(frame);
            Assert.Equal(new[] { frame }, seen);

            List<MMode> modes = new List<MMode>();
            mapMode.AddModeListener(modes.Add);
            mapMode.Publish(MMode.ExpandedMap);
            Assert.Equal(new[] { MMode.ExpandedMap }, modes);
        }
    }

    [Fact]
    public void TheModeControllerTellsItsListenersOfFreeMode()
    {
        using (GameHost host = new GameHost())
        {
            ConnectionController modes = host.container.Build<ConnectionController>();
            List<Mode> seen = new List<Mode>();
            modes.AddModeListener(seen.Add);
            ((ModeController)modes).SwitchToFreeMode();
            Assert.Equal(Mode.Free, modes.GetMode());
            // Switching to Free raises it once to the listener, while ensuring Free in the chat
            // tests raises nothing.
            Assert.Equal(new[] { Mode.Free }, seen);
        }
    }

    [Fact]
    public void TheBindingCatalogListsTheMouseAndJoystickAxesAndButtons()
    {
        using (GameHost host = new GameHost())
        {
            // The Rewired player is static shared state, so the controllers added here are removed
            // in the finally block whatever the asserts do.
            Player player = ReInput.players.GetPlayer(0);
            player.controllers.Mouse.ElementIdentifiers.Add(new ControllerElementIdentifier("Mouse Horizontal", ControllerElementType.Axis));
            player.controllers.Mouse.ElementIdentifiers.Add(new ControllerElementIdentifier("Left Mouse Button", ControllerElementType.Button));
            Joystick pad = new Joystick();
            pad.ElementIdentifiers.Add(new ControllerElementIdentifier("Left Stick X", ControllerElementType.Axis));
            player.controllers.Joysticks.Add(pad);
            try
            {
                InputBindingCatalog catalog = host.container.Build<InputBindingCatalog>();
                // Only axis elements are listed, so the mouse button is left out.
                Assert.Equal(new[] { "Mouse Horizontal" }, catalog.GetMouseAxisNames());
                Assert.Equal(new[] { "Left Stick X" }, catalog.GetJoystickAxisNames());
                Assert.Equal(ControllerType.Joystick, InputBindingCatalog.ToControllerType(InputAssignmentButton.ControllerKind.Joystick));
                // The pad's elements are replaced after the catalog is built, and the name map
                // still returns the new button, so it reads the current elements.
                pad.ElementIdentifiers.Clear();
                pad.ElementIdentifiers.Add(new ControllerElementIdentifier("Button 0", ControllerElementType.Button));
                Assert.Equal("Button 0", catalog.GetJoystickNameMap()["Button 0"]);
            }
            finally
            {
                player.controllers.Mouse.ElementIdentifiers.Clear();
                player.controllers.Joysticks.Clear();
            }
        }
    }

    [Fact]
    public void TheSettingsMenuShowsASlotsSettingsAndClosesWithoutSavingWhenNothingChanged()
    {
        using (GameHost host = new GameHost())
        {
            ControlSettingsPresenter presenter = host.container.Build<ControlSettingsPresenter>();
            PlayerSettingsData slot = new PlayerSettingsData(7);
            slot.controls.verticalStrafing = true;
            // Slot 7 is stored with vertical strafing on. The garage is then moved to slot 7 and
            // its change raised before the menu is shown for that slot.
            presenter.LoadSettings(new FasterList<PlayerSettingsData> { slot });
            GarageStore garage = host.container.Build<GarageStore>();
            garage.SetCurrentGarageSlot(7);
            garage.RaiseGarageChanged();
            presenter.Show(7);
            RobotSettingsView view = UnityEngine.Object.FindObjectOfType<RobotSettingsView>();
            Assert.True(view.gameObject.activeSelf);

            // The toggle matches the stored value, so nothing changes. Applying still closes the
            // view and leaves keyboard control in place.
            view.verticalStrafingToggle.value = true;
            presenter.ApplySettings();
            Assert.False(view.gameObject.activeSelf);
            Assert.True(slot.controls.verticalStrafing);
            Assert.Equal(ControlType.KeyboardControl, slot.controls.controlType);

            // The slots are loaded again without this one while its menu is open: a change still saves and closes.
            presenter.Show(7);
            // The presenter keeps the slot it showed. After an empty list is loaded, turning the
            // toggle off and applying still writes false into that same slot object.
            presenter.LoadSettings(new FasterList<PlayerSettingsData>());
            view.verticalStrafingToggle.value = false;
            presenter.ApplySettings();
            Assert.False(view.gameObject.activeSelf);
            Assert.False(slot.controls.verticalStrafing);
        }
    }
}
