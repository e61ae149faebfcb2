using System;
using System.Reflection;
using Svelto.Factories;
using Svelto.IoC;
using UnityEngine;
using UnityEngine.Networking;

internal sealed partial class MainCompositionRoot
{
	private MatchmakingController _matchmaking;

	/// <summary>
	/// The lobby and the match's flow: the match found and where its battle is, the matchmaking
	/// (made when first asked for, as it reads a hidden key while it is built), the network's
	/// events with the commands that the match's end runs, the music and the progress report, and
	/// the lobby's start-up behind its loading screen: when it reports the battle joined, the
	/// battle's connection and presenters start. The loading screen's confirm button tells the
	/// start-up that the player has confirmed it.
	/// </summary>
	partial void InstallLobby()
	{
		// The progress request sends the customizations through the binary formatter.
		AppContext.SetSwitch("System.Runtime.Serialization.EnableUnsafeBinaryFormatterSerialization", true);
		_container.BindSelf<ConnectionSettings>();
		_container.BindSelf<MatchInfoSource>();
		_container.BindSelf<HudControl>();
		_container.Bind<MatchmakingController>().ToProvider(new FirstRequestProvider<MatchmakingController>(() => _matchmaking = new MatchmakingController(OnHostConnected, NetworkClient.ShutdownAll)));
		_container.Bind<IConnectable>().AsSingle<SessionConnector>();
		_container.BindSelf<ActiveMatch>();
		_container.BindSelf<GameState>();
		_container.BindSelf<HudService>();
		_container.BindSelf<ResultsPresenter>();
		_container.BindSelf<ReadyStateChecker>();
		_container.BindSelf<LoadStatusChecker>();
		_container.BindSelf<PlayerStateProvider>();
		_container.BindSelf<UiRegistry>();
		_container.BindSelf<AudioEventSource>();
		_container.BindSelf<SoundEventPoster>();
		_container.BindSelf<Simulation.EmpMainBeamPool>();
		_container.BindSelf<EmpMainBeamFactory>();
		_container.Bind<ICubeCategoryRules>().AsSingle<CubeBuildPermissions>();
		_container.BindSelf<HeadLightToggler>();
		_container.BindSelf<SurrenderCooldownPresenter>();
		_container.BindSelf<SpawnScheduler>();
		new NetworkEventBinder(_container);

		_container.BindSelf<MusicLoopController>();
		_container.Build<MusicLoopController>().OnMusicManager(new MusicManager());
		_container.BindSelf<ProgressReporter>();
		_container.Build<ProgressReporter>();

		GameObject loading = new GameObject("MultiplayerLoadingScreen");
		loading.AddComponent<MultiplayerLoadingScreen>();
		new GameObject("LobbyPlayerListView").AddComponent<LobbyPlayerListView>().transform.SetParent(loading.transform);
		UIButton confirm = new GameObject("LoadingScreenConfirm").AddComponent<UIButton>();
		confirm.transform.SetParent(loading.transform);
		EventDelegate.Add(confirm.onClick, _container.Build<UiEventSource>().Confirm);
		GameObject services = new GameObject("Multiplayer_Services");
		services.SetActive(false);
		((GameObjectFactory)_container.Build<IGameObjectFactory>()).RegisterPrefab(services, "Multiplayer_Services");
		MultiplayerLobbyController lobby = new MultiplayerLobbyController();
		lobby.AddJoinedListener((host, port, config) => StartBattle(host, port, config));
		_container.Bind<INetworkEventSource>().AsInstance(_container.Inject(lobby));
	}

	/// <summary>
	/// The battle starts once its server answers: the presenters of the headlights and of the
	/// surrender's cooldown, ticked, and the scheduler of the spawns; then the battle's framework
	/// is ready, for the lobby's start-up to go on.
	/// </summary>
	private bool StartBattle(string host, int port, NetworkConfig config)
	{
		if (!OpenBattleConnection(host, port, config))
		{
			return false;
		}
		BuildAsSceneScript(() => _container.Build<MachineHealthPresenter>());
		BuildAsSceneScript(() => _container.Build<InputManager>().AddComponent(_container.Inject(new CharacterInputMapper(_container.Build<ConnectionController>()))));
		_ticker.Add(_container.Build<HeadLightToggler>());
		SurrenderCooldownView view = new GameObject("SurrenderCooldownView").AddComponent<SurrenderCooldownView>();
		view.cooldownLabel = new GameObject("CooldownTime").AddComponent<UILabel>();
		view.voteInProgress = new GameObject("VoteInProgress");
		view.cooldownLabel.transform.SetParent(view.transform);
		view.voteInProgress.transform.SetParent(view.transform);
		view.cooldownLabel.gameObject.SetActive(false);
		view.voteInProgress.SetActive(false);
		SurrenderCooldownPresenter surrender = _container.Build<SurrenderCooldownPresenter>();
		surrender.SetView(view);
		_ticker.Add(surrender);
		_container.Build<SpawnScheduler>();
		_container.Build<FrameworkEventBus>().RaiseReady();
		return true;
	}

	private void OnHostConnected(string host, int port, NetworkConfig config)
	{
		if (StartBattle(host, port, config))
		{
			_matchmaking.ConfirmStart();
		}
		else
		{
			_matchmaking.MarkConnectionFailed();
		}
	}

	/// <summary>
	/// Makes its object when it is first asked for, for the container to inject.
	/// </summary>
	private sealed class FirstRequestProvider<T> : IProvider<T>
	{
		private readonly Func<T> _create;
		private T _instance;
		private bool _created;

		public FirstRequestProvider(Func<T> create)
		{
			_create = create;
		}

		public bool Create(Type containerType, PropertyInfo property, out object instance)
		{
			bool isNew = !_created;
			if (isNew)
			{
				_instance = _create();
				_created = true;
			}
			instance = _instance;
			return isNew;
		}

		public Type contract
		{
			get { return typeof(T); }
		}
	}
}
