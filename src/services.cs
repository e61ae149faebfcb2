/*
 * Runs the multiplayer lobby start-up as a coroutine once the framework reports it is initialized,
 * and finishes by invoking the connected callbacks. The coroutine moves through its stages by
 * waiting on flags set elsewhere. OnFrameworkEvent sets frameworkReady, the UI listener sets
 * uiConfirmed, and Connect and Disconnect set the request flags, so those calls decide when each
 * stage advances. The loading screen found at injection is destroyed once, by the sequence or by
 * framework destruction, whichever comes first. A lock-guarded callback list and a parser of
 * Photon room properties sit alongside.
 */
using Svelto.IoC;
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using Svelto.Tasks;
using UnityEngine;

/// <summary>
/// Runs the multiplayer lobby start-up while the loading screen is shown.
/// </summary>
class MultiplayerLobbyController : Svelto.Context.IWaitForFrameworkDestruction, Svelto.Context.IWaitForFrameworkInitialization, IDependenciesInjectedListener, INetworkEventSource
{
  /// <summary>
  /// Found when dependencies are injected and set to null once destroyed, which tells
  /// OnFrameworkDestroyed there is nothing left to destroy.
  /// </summary>
  GameObject multiplayerLoadingScreenGameObject;
  bool frameworkReady;
  bool uiConfirmed;

  /// <summary>
  /// Must be set through AddJoinedListener before StartupSequence runs, since the sequence invokes
  /// it without a null check.
  /// </summary>
  System.Action<string, int, NetworkConfig> _setNetworkConfig;
  bool _connectRequested;
  bool _disconnectRequested;
  /// <summary>
  /// Empty starting delegates keep both chains non-null, so Invoke works with no listeners.
  /// </summary>
  System.Action connectedCallbacks = () => { };
  System.Action disconnectedCallbacks = () => { };

  ReadyStateChecker _readyState;
  ConnectionController _connection;
  FrameworkEventBus _frameworkEvents;
  IContainer _container;
  Svelto.Factories.IGameObjectFactory _gameObjectFactory;
  ScreenStateService _shortCuts;
  CommandFactory _commands;
  UiEventSource _uiEvents;
  MenuNavigator _menus;
  ConnectionSettings _settings;
  LoadStatusChecker _loadStatus;
  PlayerStateProvider _playerState;

  /// <summary>
  /// Synchronized locks on this instance while adding, but invoking the chains takes no lock.
  /// </summary>
  [MethodImpl(MethodImplOptions.Synchronized)]
  public void AddConnectedListener(System.Action callback)
  {
    connectedCallbacks += callback;
  }

  [MethodImpl(MethodImplOptions.Synchronized)]
  public void AddDisconnectedListener(System.Action callback)
  {
    disconnectedCallbacks += callback;
  }

  void IDependenciesInjectedListener.OnDependenciesInjected()
  {
    Connection.Start();
    FrameworkEvents.AddListener(OnFrameworkEvent);

    // uiConfirmed is wired up only when PlatformChecker.IsSupported is true for the current game
    // mode; otherwise ShouldWork does not wait for it.
    if(PlatformChecker.IsSupported(PanelControllerService.GetGameMode()))
    {
      UiEvents.AddListener(() => uiConfirmed = true);
    }

    // FindObjectOfType needs a MultiplayerLoadingScreen to be in the scene already when injection
    // completes.
    multiplayerLoadingScreenGameObject = UnityEngine.Object.FindObjectOfType<MultiplayerLoadingScreen>().gameObject;
  }

  void Svelto.Context.IWaitForFrameworkInitialization.OnFrameworkInitialized()
  {
    TaskRunner.Instance.Run(new Func<IEnumerator>(StartupSequence));
  }

  void Svelto.Context.IWaitForFrameworkDestruction.OnFrameworkDestroyed()
  {
    FrameworkEvents.RemoveListener(OnFrameworkEvent);

    if(multiplayerLoadingScreenGameObject != null)
    {
      DestroyLoadingScreen();
    }
  }

  [Inject]
  public ReadyStateChecker ReadyState
  {
    private get { return _readyState; }
    set { _readyState = value; }
  }

  [Inject]
  public ConnectionController Connection
  {
    private get { return _connection; }
    set { _connection = value; }
  }

  [Inject]
  public FrameworkEventBus FrameworkEvents
  {
    private get { return _frameworkEvents; }
    set { _frameworkEvents = value; }
  }

  [Inject]
  public IContainer Container
  {
    private get { return _container; }
    set { _container = value; }
  }

  [Inject]
  public Svelto.Factories.IGameObjectFactory Factory
  {
    get { return _gameObjectFactory; }
    set { _gameObjectFactory = value; }
  }

  [Inject]
  public ScreenStateService ShortCuts
  {
    private get { return _shortCuts; }
    set { _shortCuts = value; }
  }

  [Inject]
  public CommandFactory Commands
  {
    private get { return _commands; }
    set { _commands = value; }
  }

  [Inject]
  public UiEventSource UiEvents
  {
    private get { return _uiEvents; }
    set { _uiEvents = value; }
  }

  [Inject]
  public MenuNavigator Menus
  {
    private get { return _menus; }
    set { _menus = value; }
  }

  [Inject]
  public ConnectionSettings Settings
  {
    private get { return _settings; }
    set { _settings = value; }
  }

  [Inject]
  public LoadStatusChecker LoadStatus
  {
    private get { return _loadStatus; }
    set { _loadStatus = value; }
  }

  [Inject]
  internal PlayerStateProvider PlayerState
  {
    get { return _playerState; }
    set { _playerState = value; }
  }

  public void AddJoinedListener(System.Action<string, int, NetworkConfig> setNetworkConfig)
  {
    _setNetworkConfig = setNetworkConfig;
  }

  public virtual void BuildLoadingScreen()
  {
    Factory.Build("Multiplayer_Services");
  }

  public void Connect()
  {
    _connectRequested = true;
  }

  public void Disconnect()
  {
    Utility.Console.Log("Start loading multiplayer");
    _disconnectRequested = true;
    // Disconnect invokes the disconnected listeners at once, while the sequence reads
    // _disconnectRequested at its next resume.
    disconnectedCallbacks.Invoke();
  }

  void OnFrameworkEvent()
  {
    frameworkReady = true;
  }

  /// <summary>
  /// Each yield return null waits until the runner resumes the task. The stages are: push the
  /// network config and build the screen; wait for ShouldWork; join the lobby; wait for load and
  /// Disconnect; open the lobby; wait for Connect; destroy the screen; wait for ReadyState; enable
  /// the connection; load player state.
  /// </summary>
  IEnumerator StartupSequence()
  {
    Utility.Console.Log("SupportForDifferentServicesConfigs.Start Init multiplayer");

    _setNetworkConfig.Invoke(Settings.GetNetworkServiceAddress(), Settings.GetNetworkServicePort(), Settings.GetCurrentConfig());
    BuildLoadingScreen();
    ShortCuts.SetShortCutMode(ShortCutMode.OnlyEsc);

    LobbyPlayerListView playerListView = multiplayerLoadingScreenGameObject.GetComponentInChildren<LobbyPlayerListView>();
    Container.Inject(playerListView);

    Utility.Console.Log("SupportForDifferentServicesConfigs.Start End multiplayer");

    while(ShouldWork(playerListView) == false)
      yield return null;

    Connection.Reset();
    Commands.Build<LobbyJoinCommand>().Execute();
    Utility.Console.Log(StringTable2.GetString(302738103));

    // The loop ends only when the load check passes and Disconnect has also been called; either
    // one alone keeps it waiting.
    while(LoadStatus.IsLoaded() == false || _disconnectRequested == false)
      yield return null;

    Commands.Build<ShowMessageCommand>().SetDelay(new DelayParameter(1f)).Execute();
    Utility.Console.Log(StringTable2.GetString(302738008));
    Commands.Build<OpenLobbyCommand>().Execute();

    while(_connectRequested == false)
      yield return null;

    DestroyLoadingScreen();
    Connection.Reset();

    while(ReadyState.IsReady() == false)
      yield return null;

    Connection.Enable();
    ShortCuts.SetShortCutMode(ShortCutMode.AllShortCuts);

    // The connected listeners run only after the player state load yields back to this task.
    yield return PlayerState.LoadPlayerState();

    connectedCallbacks.Invoke();
  }

  bool ShouldWork(LobbyPlayerListView playerListView)
  {
    // True once the framework event has arrived, UI confirmation has arrived or is not needed for
    // this game mode, and the player list view is open.
    return frameworkReady && (PlatformChecker.IsSupported(PanelControllerService.GetGameMode()) == false || uiConfirmed) && playerListView.IsOpen();
  }

  void DestroyLoadingScreen()
  {
    // Destroys the root of the loading screen's hierarchy, not only the screen object.
    UnityEngine.Object.Destroy(multiplayerLoadingScreenGameObject.transform.root.gameObject);
    multiplayerLoadingScreenGameObject = null;
  }
}

/// <summary>
/// Holds a list of callbacks that can be invoked together.
/// </summary>
sealed class CallbackList
{
  /// <summary>
  /// The initial no-op cannot be removed, so the chain is never null and InvokeCallbacks still
  /// works after every added callback has been removed.
  /// </summary>
  System.Action callbacks = () => { };

  [MethodImpl(MethodImplOptions.Synchronized)]
  public void AddCallback(System.Action callback)
  {
    callbacks += callback;
  }

  [MethodImpl(MethodImplOptions.Synchronized)]
  public void RemoveCallback(System.Action callback)
  {
    callbacks -= callback;
  }

  public void InvokeCallbacks()
  {
    // Invocation is not synchronized; delegate chains are immutable, so a concurrent add replaces
    // the field without altering the chain being invoked.
    callbacks.Invoke();
  }
}

/// <summary>
/// Room properties read from the Photon room hashtable.
/// </summary>
sealed class RoomPropertiesData
{
  public int CurrentRound;
  public int MaxRound;
  public uint[] PlayerIds;
  public int Mode;
  public byte[] EncryptedKeys;
  public byte[] Signature;
  public int Stage;
  public uint[] TeamIds;
  public uint[] ObjectIds;
  public uint OwnerId;
  public int[] Slots;
  public int Flags;
  public int Tick;

  public RoomPropertiesData()
  {
  }

  /// <summary>
  /// Each numeric property arrives boxed as long and is unboxed to long before the narrowing cast,
  /// since a direct (int) unbox would throw InvalidCastException; the two byte fields are decoded
  /// from Base64 strings.
  /// </summary>
  public RoomPropertiesData(ExitGames.Client.Photon.Hashtable properties)
  {
    CurrentRound = (int)(long)properties[StringTable2.GetString(302677327)];
    MaxRound = (int)(long)properties[StringTable2.GetString(302677349)];
    PlayerIds = ToUIntArray((object[])properties[StringTable2.GetString(302677372)]);
    Mode = (int)(long)properties[StringTable2.GetString(302677265)];
    EncryptedKeys = Convert.FromBase64String((string)properties[StringTable2.GetString(302677282)]);
    Signature = Convert.FromBase64String((string)properties[StringTable2.GetString(302677305)]);
    Stage = (int)(long)properties[StringTable2.GetString(302677716)];
    TeamIds = ToUIntArray((object[])properties[StringTable2.GetString(302677730)]);
    OwnerId = (uint)(long)properties[StringTable2.GetString(302677644)];
    ObjectIds = ToUIntArray((object[])properties[StringTable2.GetString(302677666)]);
    Slots = ToIntArray((object[])properties[StringTable2.GetString(302677571)]);
    Flags = (int)(long)properties[StringTable2.GetString(302677613)];
    Tick = (int)(long)properties[StringTable2.GetString(302677631)];
  }

  /// <summary>
  /// Each element is unboxed as long and then cast; in an unchecked context a value of -1 becomes
  /// 4294967295.
  /// </summary>
  static uint[] ToUIntArray(object[] values)
  {
    uint[] result = new uint[values.Length];
    for(int index = 0; index < values.Length; index++)
    {
      result[index] = (uint)(long)values[index];
    }
    return result;
  }

  static int[] ToIntArray(object[] values)
  {
    int[] result = new int[values.Length];
    for(int index = 0; index < values.Length; index++)
    {
      result[index] = (int)(long)values[index];
    }
    return result;
  }
}
