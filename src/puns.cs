/*
 * Client-side game logic for a Photon connection, with its collaborators supplied through Svelto
 * property injection. The two request types build an OperationRequest from injected data. When the
 * answer arrives, both copy the server's hex-keyed customization table into the static
 * PlayerDataStore, so they update the same saved state. The peer inserts a token round trip before
 * the normal authentication and then falls back to the base flow. Headlight state is kept per
 * player in dictionaries filled by spawn listeners, polled every tick, and changes are pushed to
 * delegates that switches subscribe to.
 */
using ExitGames.Client.Photon;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows the error dialog when the server closed the connection.
/// </summary>
sealed partial class ErrorDialogCommand : Svelto.Command.ICommand, Svelto.Command.Dispatcher.IInjectableCommand, Svelto.Command.IInjectableCommand<object>
{
  /// <summary>
  /// Set by Inject and read by Execute for its reason and message, so Inject must run first.
  /// </summary>
  ErrorPopupData signal;
  /// <summary>
  /// Makes GoBackToMenu do its work at most once per command instance, even if the dialog callback
  /// fires again.
  /// </summary>
  bool wentBackToMenu;

  [Svelto.IoC.Inject]
  internal ScreenStateService ShortCuts { private get; set; }

  [Svelto.IoC.Inject]
  internal CommandFactory Commands { private get; set; }

  [Svelto.IoC.Inject]
  internal LoadingIndicator Loading { private get; set; }

  [Svelto.IoC.Inject]
  internal MenuNavigator Menus { private get; set; }

  [Svelto.IoC.Inject]
  internal ConnectionSettings Settings { private get; set; }

  [Svelto.IoC.Inject]
  internal TeamBaseRewardsController Activation { private get; set; }

  /// <summary>
  /// Returns this so the caller can chain Execute; the as cast gives null for a parameter of any
  /// other type.
  /// </summary>
  public Svelto.Command.ICommand Inject(object parameter)
  {
    signal = parameter as ErrorPopupData;
    return this;
  }

  public void Execute()
  {
    // The loading indicator is hidden first so it does not stay on screen behind the dialog.
    Loading.Hide();
    // The log always uses the string-table header for the reason, even for custom-string errors,
    // whose shown header comes from Localization instead.
    Utility.Console.Log("Multiplayer: " + StringTableBase<StringTable>.Instance.GetString(signal.reason + MessageKeySuffix.Header));

    string header;
    string body;
    // A custom-string reason carries its own text in message, so only that case skips the string
    // table; every other reason looks up two keys made of the reason plus the Header or Body
    // suffix.
    if(signal.reason == ServerErrorCode.STR_ERR_CUSTOM_STRING)
    {
      header = Localization.Get("error_header");
      body = signal.message;
    }
    else
    {
      header = StringTableBase<StringTable>.Instance.GetString(signal.reason + MessageKeySuffix.Header);
      body = StringTableBase<StringTable>.Instance.GetString(signal.reason + MessageKeySuffix.Body);
    }
    string okLabel = StringTableBase<StringTable>.Instance.GetString("STR_BUTTON_MODAL_MAIN_" + "OK");
    // GoBackToMenu is the OK callback, so confirming the dialog is what starts the return to the
    // menu.
    ConfirmationDialog dialog = new ConfirmationDialog(header, body, okLabel, GoBackToMenu);

    // Keyboard shortcuts are switched off before the dialog shows and are not restored anywhere in
    // this class.
    ShortCuts.SetShortCutMode(ShortCutMode.NoKeyboardInputAllowed);
    CallbackRegistry.ShowDialog(dialog, null, true);
  }

  void GoBackToMenu()
  {
    if(!wentBackToMenu)
    {
      // Runs the gameplay init command with true, then stops the rewards controller; the flag is
      // set last, so an exception in either call leaves the guard open for another attempt.
      Commands.Build<GameplayInitCommand>().Inject(true).Execute();
      Activation.Stop();
      wentBackToMenu = true;
    }
  }
}

/// <summary>
/// Keeps the headlight state of every machine and notifies the registered switches.
/// </summary>
sealed class HeadLightToggler : IDependenciesInjectedListener, Svelto.Ticker.Legacy.ITickable, Svelto.Ticker.Legacy.ITickableBase
{
  /// <summary>
  /// Player id reported by the player-created listener; Tick compares each polled id against it to
  /// choose edge-triggered local handling or level-following remote handling.
  /// </summary>
  int localID;
  /// <summary>
  /// Remembers whether the local toggle input was down on the previous tick, for the edge detection
  /// in HandleLocalPlayer.
  /// </summary>
  bool toggleInputHeld;
  MachineLookupService _targetIds;
  UiRegistry _views;
  FrameEventSource _hitEvents;
  TargetLookup _targets;

  /// <summary>
  /// Current light state per player id, set to on whenever a player registers; IsLightOn and both
  /// handlers index it directly, so an unregistered id throws KeyNotFoundException.
  /// </summary>
  Dictionary<int, bool> lightOnByPlayerId = new Dictionary<int, bool>();
  /// <summary>
  /// Holds only players registered with a non-null wrapper, and Tick polls just these entries.
  /// </summary>
  Dictionary<int, InputWrapper> inputWrappersByPlayerId = new Dictionary<int, InputWrapper>();
  /// <summary>
  /// Per-player delegate chain that receives each light change; switches join with += and leave
  /// with -=.
  /// </summary>
  Dictionary<int, Action<bool>> networkLightEvents = new Dictionary<int, Action<bool>>();

  void IDependenciesInjectedListener.OnDependenciesInjected()
  {
    // The local player arrives as a player id, which is mapped to a spawned id and then to the
    // machine GameObject; its child MachineInputWrapper becomes the polled input.
    Views.AddPlayerCreatedListener(playerID =>
    {
      localID = playerID;
      int spawnedPlayerID = TargetIds.GetSpawnedId(Simulation.Hardware.Weapons.TargetType.Player, playerID);
      GameObject spawnedPlayerOrAI = Targets.GetTargetObject(Simulation.Hardware.Weapons.TargetType.Player, spawnedPlayerID);

      MachineInputWrapper inputWrapper = spawnedPlayerOrAI.GetComponentInChildren<MachineInputWrapper>();

      RegisterPlayer(playerID, inputWrapper);
    });

    HitEvents.AddMachineSpawnedListener(data =>
    {
      // A machine without input wrappers is still registered, so it gets a light state and an
      // event chain but is never polled; otherwise only its first wrapper is used.
      if(data.machine.inputWrappers != null)
      {
        RegisterPlayer(data.playerId, data.machine.inputWrappers[0]);
      }
      else
      {
        RegisterPlayer(data.playerId, null);
      }
    });
  }

  [Svelto.IoC.Inject]
  public MachineLookupService TargetIds
  {
    private get { return _targetIds; }
    set { _targetIds = value; }
  }

  [Svelto.IoC.Inject]
  public UiRegistry Views
  {
    private get { return _views; }
    set { _views = value; }
  }

  [Svelto.IoC.Inject]
  public FrameEventSource HitEvents
  {
    private get { return _hitEvents; }
    set { _hitEvents = value; }
  }

  [Svelto.IoC.Inject]
  public TargetLookup Targets
  {
    private get { return _targets; }
    set { _targets = value; }
  }

  /// <summary>
  /// Registering an id again resets its light to on and replaces its delegate chain, which drops
  /// any switches subscribed before.
  /// </summary>
  void RegisterPlayer(int playerID, InputWrapper inputWrapper)
  {
    if(inputWrapper != null)
      inputWrappersByPlayerId[playerID] = inputWrapper;

    lightOnByPlayerId[playerID] = true;
    // Each chain starts with an empty delegate, so it is never null: += in SubscribeLight and
    // Invoke in the handlers work before any subscriber exists.
    networkLightEvents[playerID] = isOn =>
    {

    };
  }

  /// <summary>
  /// Maps the switch's root GameObject to a spawned id and then to a player id; that player must
  /// already be registered, because += on a missing dictionary key throws KeyNotFoundException.
  /// </summary>
  public void SubscribeLight(Simulation.HeadLightSwitch switcher, Action<bool> onLightSwitched)
  {
    GameObject switcherRoot = GameObjectUtility.GetRootGameObject(switcher.transform);
    int spawnedPlayerID = Targets.GetTargetId(Simulation.Hardware.Weapons.TargetType.Player, switcherRoot);

    int playerID = TargetIds.GetPlayerId(Simulation.Hardware.Weapons.TargetType.Player, spawnedPlayerID);

    networkLightEvents[playerID] += onLightSwitched;
  }

  public void UnsubscribeLight(Simulation.HeadLightSwitch switcher, Action<bool> onLightSwitched)
  {
    // If Targets is null, or the root is no longer a known player target, the call does nothing,
    // so it can still be made after the machine is gone.
    if(Targets != null)
    {
      GameObject switcherRoot = GameObjectUtility.GetRootGameObject(switcher.transform);

      if(Targets.HasTarget(Simulation.Hardware.Weapons.TargetType.Player, switcherRoot))
      {
        int spawnedPlayerID = Targets.GetTargetId(Simulation.Hardware.Weapons.TargetType.Player, switcherRoot);
        int playerID = TargetIds.GetPlayerId(Simulation.Hardware.Weapons.TargetType.Player, spawnedPlayerID);
        networkLightEvents[playerID] -= onLightSwitched;
      }
    }
  }

  public void Tick(float dt)
  {
    // Handlers invoked from here must not register a new player with a wrapper, since adding to
    // inputWrappersByPlayerId during this foreach throws InvalidOperationException.
    foreach(KeyValuePair<int, InputWrapper> entry in inputWrappersByPlayerId)
    {
      int playerID = entry.Key;

      // For the local player toggleLight is read as a button press, while for a remote player it
      // is read as the light state itself.
      if(playerID == localID)
      {
        HandleLocalPlayer(entry.Value.toggleLight);
      }
      else // for remote players
      {
        HandleNetPlayers(playerID, entry.Value.toggleLight);
      }
    }
  }

  void HandleLocalPlayer(bool toggleLightValue)
  {
    // Edge-triggered: only a false-to-true change of toggleLight flips the light. Holding the
    // input keeps toggleInputHeld set, so nothing more happens until the input is
    // released.
    if(toggleLightValue && toggleInputHeld == false)
    {
      toggleInputHeld = true;
      // Example: the light is on and the input goes from false to true, so the state becomes off
      // and subscribers get false; a following tick with the input still true changes nothing.
      lightOnByPlayerId[localID] = !lightOnByPlayerId[localID];
      networkLightEvents[localID].Invoke(lightOnByPlayerId[localID]);
    }

    if(toggleLightValue == false)
    {
      toggleInputHeld = false;
    }
  }

  /// <summary>
  /// The remote value replaces the stored state only when they differ, so subscribers hear each
  /// change once. Example: stored true and input false give one false event, and later false ticks
  /// do nothing.
  /// </summary>
  void HandleNetPlayers(int playerID, bool toggleLightValue)
  {
    if(toggleLightValue != lightOnByPlayerId[playerID])
    {
      lightOnByPlayerId[playerID] = toggleLightValue;
      networkLightEvents[playerID].Invoke(toggleLightValue);
    }
  }

  public bool IsLightOn(int targetPlayerID)
  {
    return lightOnByPlayerId[targetPlayerID];
  }
}

/// <summary>
/// Builds EMP main beams from a pool.
/// </summary>
sealed class EmpMainBeamFactory
{
  /// <summary>
  /// Created once in the constructor and passed to every pool call, so the same delegate instance
  /// is reused rather than a new one being made each time.
  /// </summary>
  Func<EmpMainBeamBehaviour> _instantiateImplementation;
  GameObject prototypeEmpBeam;
  Svelto.Factories.IGameObjectFactory _gameObjectFactory;
  Simulation.EmpMainBeamPool _empMainBeamPool;

  public EmpMainBeamFactory()
  {
    _instantiateImplementation = OnInstantiate;
  }

  [Svelto.IoC.Inject]
  public Svelto.Factories.IGameObjectFactory GameObjects
  {
    get { return _gameObjectFactory; }
    set { _gameObjectFactory = value; }
  }

  [Svelto.IoC.Inject]
  public Simulation.EmpMainBeamPool BeamPool
  {
    get { return _empMainBeamPool; }
    set { _empMainBeamPool = value; }
  }

  /// <summary>
  /// Pool entries are keyed by the prototype's name; storing the prototype first makes any
  /// instances the pool creates now into clones of it.
  /// </summary>
  public void PreallocateBeams(GameObject prototype, int numberOfEntries)
  {
    prototypeEmpBeam = prototype;

    _empMainBeamPool.Preallocate(prototypeEmpBeam.name, numberOfEntries, _instantiateImplementation);
  }

  public EmpMainBeamBehaviour UseBeam(GameObject prototype, Vector3 position, float animationSpeed, Vector3 scale)
  {
    // The pool may call OnInstantiate inside Use, so the prototype must be stored before Use for
    // the right object to be cloned.
    prototypeEmpBeam = prototype;

    EmpMainBeamBehaviour behaviour = _empMainBeamPool.Use(prototypeEmpBeam.name, _instantiateImplementation);
    behaviour.transform.position = position;
    behaviour.transform.localScale = scale;
    behaviour.SetAnimationSpeed(animationSpeed);
    // Position, scale, animation speed and pool are all set before activation, so the beam is
    // fully configured when it turns active.
    behaviour.SetPool(_empMainBeamPool);
    behaviour.gameObject.SetActive(true);

    return behaviour;
  }

  EmpMainBeamBehaviour OnInstantiate()
  {
    GameObject beam = UnityEngine.Object.Instantiate(prototypeEmpBeam);
    // Unity appends "(Clone)" to instantiated copies, so the prototype's name is copied back to
    // keep it equal to the pool key used by Preallocate and Use.
    beam.name = prototypeEmpBeam.name;
    // New beams start inactive, and UseBeam activates them after setting them up.
    beam.SetActive(false);

    return beam.GetComponent<EmpMainBeamBehaviour>();
  }
}

/// <summary>
/// Sends the known customizations and reads back the player's progress.
/// </summary>
sealed class ProgressUpdateRequest : PhotonAnswerRequest<ProgressResponse>, Svelto.ServiceLayer.IServiceRequest, Svelto.ServiceLayer.IAnswerOnComplete<ProgressResponse>, Svelto.ServiceLayer.IServiceRequest<Dictionary<uint, uint>>, ISyncRequest
{
  /// <summary>
  /// Snapshot taken by Inject; Inject must run before CreateRequest, which enumerates it.
  /// </summary>
  Dictionary<uint, uint> _customizations;

  public ProgressUpdateRequest() : base(StringTable2.GetString(302672491), StringTable2.GetString(302734886), 0)
  {

  }

  protected override byte GetOperationCode()
  {
    return 64;
  }

  public void Inject(Dictionary<uint, uint> customizations)
  {
    // Copying means later edits to the caller's dictionary do not change what is sent.
    _customizations = new Dictionary<uint, uint>(customizations);
  }

  protected override OperationRequest CreateRequest()
  {
    OperationRequest request = new OperationRequest();
    request.Parameters = new Dictionary<byte, object>();

    // The entries are copied into a fresh Dictionary<uint, uint> and binary-serialized, and the
    // resulting byte array is sent under parameter key 72.
    Dictionary<uint, uint> uintCustomizations = new Dictionary<uint, uint>();
    foreach(var keyValue in _customizations)
    {
      uintCustomizations.Add(keyValue.Key, keyValue.Value);
    }

#pragma warning disable SYSLIB0011
    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
    System.IO.MemoryStream stream = new System.IO.MemoryStream();
    formatter.Serialize(stream, uintCustomizations);
#pragma warning restore SYSLIB0011

    request.Parameters[72] = stream.ToArray();
    request.OperationCode = GetOperationCode();

    return request;
  }

  protected override ProgressResponse ParseResponse(OperationResponse operationResponse)
  {
    // The server answers with hexadecimal string keys and int values under key 73, and with the
    // coin total under key 74.
    Dictionary<string, int> readCustomizations = operationResponse.Parameters[73] as Dictionary<string, int>;

    // second update the save data with potentially unknown customizations
    long coins = System.Convert.ToInt64(operationResponse.Parameters[74]);
    ProgressData progress = new ProgressData();
    // Convert.ToUInt32 throws OverflowException for a coin total below zero or above
    // uint.MaxValue, while PlayerDataStore.coins keeps the full long.
    progress.currentScore = System.Convert.ToUInt32(coins);
    PlayerDataStore.coins = coins;

    if(PlayerDataStore.customizations == null)
      PlayerDataStore.customizations = new Dictionary<uint, uint>();

    Dictionary<uint, uint> dictionaryCustomizations = new Dictionary<uint, uint>();
    // Each entry is merged into both the saved customizations and the returned table; for example,
    // key "1a" with value 3 becomes 26 → 3 in both. Saved entries missing from the response stay
    // as they were.
    foreach(KeyValuePair<string, int> keyValue in readCustomizations)
    {
      uint key = Convert.ToUInt32(keyValue.Key, 16);
      uint value = Convert.ToUInt32(keyValue.Value);
      PlayerDataStore.customizations[key] = value;
      dictionaryCustomizations[key] = value;
    }

    // Returns a copy, so the response does not share the dictionary built here.
    return new ProgressResponse(
      progress, new Dictionary<uint, uint>(dictionaryCustomizations)
    );
  }
}

/// <summary>
/// Photon peer that authenticates the connection with an Easy Anti-Cheat token.
/// </summary>
sealed class EacAuthenticationPeer : PhotonPeerBase
{
  /// <summary>
  /// Uses TCP; the overrides below give the base peer fixed settings.
  /// </summary>
  public EacAuthenticationPeer() : base(ConnectionProtocol.Tcp)
  {}

  protected override string GetAppId() { return StringTable2.GetString(302649984); }

  protected override string GetRegion() { return StringTable2.GetString(302741895); }

  protected override string GetLobbyName() { return StringTable2.GetString(302741924); }

  protected override string GetGameVersion() { return StringTable2.GetString(302672761); }

  protected override int GetSendRate() { return 50; }

  protected override int GetConnectTimeout() { return 3000; }

  protected override int GetRetryCount() { return 3; }

  protected override float GetSpeedScale() { return 1.0f; }

  protected override byte GetChannelId() { return 0; }

  /// <summary>
  /// Code of the event that carries the session id; SessionIdParameter gives the key it is read
  /// from.
  /// </summary>
  byte SessionEventCode()
  {
    return 2;
  }

  byte SessionIdParameter()
  {
    return 3;
  }

  protected override byte GetPriority() { return 50; }

  protected override int GetMaxRequestTime() { return 10000; }

  #region Photon callbacks

  public override void OnEvent(EventData eventData)
  {
    if(eventData.Code == SessionEventCode())
    {
      // The stored session id is later appended to the connection info by BuildConnectionInfo.
      Authentication.User.Instance().SessionId = (string)eventData.Parameters[SessionIdParameter()];
    }
    else
    {
      base.OnEvent(eventData);
    }
  }

  public override void OnOperationResponse(OperationResponse operationResponse)
  {
    // Code 37 is the operation SendAuthenticationRequest sends with the token, and a success
    // answer moves on to the base authentication. Its return code of 0 then also reaches the final
    // else and the base handler.
    if(operationResponse.OperationCode == 37 && operationResponse.ReturnCode == 0)
    {
      base.SendAuthenticationRequest();
    }
    // Return codes 10, 12 and 11 close through onClosedEvent with a server-closed, EAC or
    // suspension exception, and only other codes go to the base handler.
    if(operationResponse.ReturnCode == 10)
    {
      onClosedEvent(new Exception("STR_ERR_SERVER_CLOSED"));
    }
    else if(operationResponse.ReturnCode == 12)
    {
      onClosedEvent(new EACException(operationResponse.DebugMessage));
    }
    else if(operationResponse.ReturnCode == 11)
    {
      onClosedEvent(new UserSuspendedException(StringTableBase<StringTable>.Instance.GetString("suspended_body")));
    }
    else
      base.OnOperationResponse(operationResponse);
  }

  #endregion

  protected override void OnConnectionOpened()
  {
    // The multiplayer session flag is cleared on each open and set again only after the token
    // operation has been sent.
    EACService.Instance().SetMultiplayerSession(false);
    base.OnConnectionOpened();
  }

  /// <summary>
  /// When EAC authentication is not valid, the token goes out first as operation 37 and the base
  /// request follows on its success (see OnOperationResponse); otherwise the base request is sent
  /// at once.
  /// </summary>
  protected override void SendAuthenticationRequest()
  {
    if(!EACService.Instance().IsAuthenticationValid())
    {
      byte[] eacToken = EasyAntiCheatClient.GetUserToken();
      OperationRequest request = new OperationRequest() { OperationCode = 37 };
      request.Parameters = new Dictionary<byte, object>() { { 64, eacToken } };
      // A failed send throws before the session flag is set.
      if(ExecuteOperation(request, false) == false)
        throw new Exception("Failed to execute photon op AUTHENTICATE_EAC" + GetLobbyName());
      EACService.Instance().SetMultiplayerSession(true);
    }
    else
      base.SendAuthenticationRequest();
  }

  protected override string BuildConnectionInfo()
  {
    // The result is the base info, "&", the session id, "&" and the token in Base64; a fresh token
    // is fetched on each call.
    string eacTokenBase64 = System.Convert.ToBase64String(EasyAntiCheatClient.GetUserToken());
    return base.BuildConnectionInfo() + "&" + Authentication.User.Instance().SessionId + "&" + eacTokenBase64;
  }

  protected override void OnDisconnected()
  {
    Utility.Console.Log("started EII task");
    base.OnDisconnected();
  }
}

/// <summary>
/// Player name entry.
/// </summary>
sealed class PlayerNameRecord
{
  public int EntryIndex;
  public string EntryLabel;
}

/// <summary>
/// Holds a list of data items.
/// </summary>
sealed class ItemListWrapper
{
  DataItem[] _entries;

  /// <summary>
  /// Keeps the caller's array itself, not a copy, so later changes to its elements show through
  /// GetItems.
  /// </summary>
  public ItemListWrapper(DataItem[] entries)
  {
    SetItems(entries);
  }

  public DataItem[] GetItems()
  {
    return _entries;
  }

  public void SetItems(DataItem[] entries)
  {
    _entries = entries;
  }
}

/// <summary>
/// AI bot node.
/// </summary>
sealed class AiBotNode : Svelto.ECS.NodeWithID
{
  public Simulation.SinglePlayer.AlignmentRectifier.IAIBotNameComponent BotNameComponent;
  public IAlignmentRectifier Profile;
}

/// <summary>
/// Decides which cubes may be used in a category.
/// </summary>
sealed class CubeBuildPermissions : ICubeCategoryRules
{
  [Svelto.IoC.Inject]
  internal CubeTypeRegistry CubeTypes { private get; set; }

  /// <summary>
  /// category is not consulted: default cube types are allowed in every category and all others in
  /// none.
  /// </summary>
  public bool CanCubeBeUsedIn(CubeTypeID cubeId, CubeCategory category)
  {
    if(CubeTypes.IsDefault(cubeId))
      return true;

    return false;
  }

  public bool IsCubeInCategory(CubeTypeID cubeId, CubeCategory category)
  {
    // A cube qualifies when its data is active, its category matches and its build visibility is
    // Tutorial or All; isVisible already includes isActiveInCategory, so the result equals
    // isVisible.
    bool isActiveInCategory = CubeTypes.GetCubeData(cubeId).active && CubeTypes.GetCubeData(cubeId).cubeData.category == category;
    bool isVisible = isActiveInCategory && (CubeTypes.GetBuildVisibility(cubeId) == BuildVisibility.Tutorial || CubeTypes.GetBuildVisibility(cubeId) == BuildVisibility.All);
    return (isActiveInCategory && isVisible);
  }
}

/// <summary>
/// Removes an entry on the server and updates the saved customizations.
/// </summary>
sealed class RemoveEntryRequest : PhotonAnswerRequest<bool>, Svelto.ServiceLayer.IServiceRequest, Svelto.ServiceLayer.IAnswerOnComplete<bool>, Svelto.ServiceLayer.IServiceRequest<CustomizationRequest>, IRemoveEntryRequest
{
  /// <summary>
  /// Set by Inject; CreateRequest sends it as a one-element array under key 84, with false under
  /// key 90.
  /// </summary>
  string _customizationId;

  public RemoveEntryRequest() : base(StringTable2.GetString(302672491), StringTable2.GetString(302734849), 0)
  {
  }

  protected override byte GetOperationCode()
  {
    return 78;
  }

  public void Inject(CustomizationRequest request)
  {
    _customizationId = request.customizationID;
  }

  protected override OperationRequest CreateRequest()
  {
    OperationRequest request = new OperationRequest();
    request.OperationCode = GetOperationCode();
    string[] customizationIds = new[] { _customizationId };
    request.Parameters = new Dictionary<byte, object>() {
      {84, customizationIds},
      {90, false},
      };

    return request;
  }

  /// <summary>
  /// Merges the returned customization table into PlayerDataStore the same way
  /// ProgressUpdateRequest does, then drops the removed id from the purchasable list; the result is
  /// always true.
  /// </summary>
  protected override bool ParseResponse(OperationResponse operationResponse)
  {
    if(PlayerDataStore.customizations == null)
      PlayerDataStore.customizations = new Dictionary<uint, uint>();

    Dictionary<string, int> readCustomizations = operationResponse.Parameters[73] as Dictionary<string, int>;
    foreach(KeyValuePair<string, int> keyValue in readCustomizations)
    {
      uint key = Convert.ToUInt32(keyValue.Key, 16);
      uint value = Convert.ToUInt32(keyValue.Value);
      PlayerDataStore.customizations[key] = value;
    }
    if(PlayerDataStore.purchaseableCustomizations == null)
      PlayerDataStore.purchaseableCustomizations = new List<BuildingEntry>();

    // Only the first entry whose sku compares equal to the id is removed, and break ends the loop
    // right after RemoveAt shifts the later indices.
    for(int index = 0; index < PlayerDataStore.purchaseableCustomizations.Count; ++index)
    {
      if(PlayerDataStore.purchaseableCustomizations[index].sku.CompareTo(_customizationId) == 0)
      {
        PlayerDataStore.purchaseableCustomizations.RemoveAt(index);
        break;
      }
    }
    return true;
  }
}

/// <summary>
/// Posts sound events to Fabric.
/// </summary>
sealed class SoundEventPoster
{
  public SoundEventPoster()
  { }

  public void PlayButtonSound()
  {
    AnnounceFabricEvent("GAME_ROUND_STARTED");
  }

  public void PlayConfirmSound()
  {
    AnnounceFabricEvent("GAME_ROUND_ENDED");
  }

  public void PlayErrorSound()
  {
    AnnounceFabricEvent("GAME_ROUND_REPLAYVIEWED");
  }

  public void PlayToggleSound(bool isAutomated)
  {
    string eventName;
    if(isAutomated)
      eventName = "GAME_ROUND_REPLAYAUTOSAVED";
    else
      eventName = "GAME_ROUND_REPLAYMANUALSAVED";

    AnnounceFabricEvent(eventName);
  }

  void AnnounceFabricEvent(string eventName)
  {
    // Each public method posts one fixed event name with the PlaySound action through the Fabric
    // singleton.
    Fabric.EventManager.Instance.PostEvent(eventName, Fabric.EventAction.PlaySound);
  }
}
