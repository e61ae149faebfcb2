/*
 * Runs the lobby flow from queueing to match start. StartMatchmaking asks whether the player is
 * already in a match and, for three game modes, checks a quitter penalty before JoinQueue.
 * JoinQueue registers match events, fetches a brawl version and calls SendJoinRequest. When a
 * match is found, WaitForMatchStart polls each frame until ConfirmStart or a Mark*Failed call sets
 * a flag, then starts the match command or shows an error screen. The flags _matchAborted,
 * _isInMatch, _startConfirmed and _connectionFailed link these asynchronous callbacks, and
 * LeaveQueue tears the queue state down and notifies end listeners.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Authentication;
using LobbyServiceLayer;
using Services.Web.Photon;
using Svelto.Context;
using Svelto.IoC;
using Svelto.ServiceLayer;
using Svelto.Tasks;
using UnityEngine;

internal sealed partial class MatchmakingController : IWaitForFrameworkDestruction, IDependenciesInjectedListener
{
	/// <summary>
	/// Set true only after a join answer arrives without an abort; cleared by LeaveQueue and
	/// OnMatchFound. OnFriendModelChanged acts only while it is true.
	/// </summary>
	private bool                           _isInMatch;
	/// <summary>
	/// Set by ExitMatch, the error and end handlers and OnMatchFound; cleared when a new attempt
	/// starts. While true, a late join answer hides the overlay and stops, and OnRequestFailed and
	/// the pause listener skip their dialogs.
	/// </summary>
	private bool                           _matchAborted;
	/// <summary>
	/// Created lazily by JoinQueue and reused while non-null; LeaveQueue and framework destruction
	/// dispose it and set it to null, so the next JoinQueue registers every handler again.
	/// </summary>
	private IEventRegistry                 _matchEvents;
	private IEventRegistry                 _friendEvents;
	private readonly HostConnectedCallback _onHostConnected;
	private readonly Action                _onMatchFailed;
	/// <summary>
	/// Both flags are polled by WaitForMatchStart: ConfirmStart sets the first, and any Mark*Failed
	/// method sets the second.
	/// </summary>
	private bool                           _startConfirmed;
	private bool                           _connectionFailed;
	private Action                         _onMatchReady;
	private Action                         _onMatchEnd;
	private Action<long>                   _onQuitBlocked;

	private CommandFactory            _commandBuilder;
	private IServiceRelations         _lobbyRequestFactory;
	private SocialConnectionProvider  _sessionFactory;
	private IServiceRequestFactory    _requestFactory;
	private ConnectionSettings        _matchResultStore;
	private MatchInfoSource           _matchConfigProvider;
	private GarageStore               _playerProfile;
	private ScreenNavigation          _hudController;
	private LoadingIndicator          _screenOverlay;
	private HudControl                _lobbyRoomService;
	private SocialConnectionProvider  _connectionFactory;
	private IServiceRelations         _statsRequestFactory;
	private DialogService             _loadingScreen;
	private IServiceRelations         _requestFactoryProvider;

	/// <summary>
	/// Holds the previous platoon state, initialised so that SendJoinRequest and GetTeamIndex have
	/// a value before the first FriendModelChanged event.
	/// </summary>
	private FriendModelData _friendModel = new FriendModelData();

	public MatchmakingController(HostConnectedCallback onHostConnected, Action onMatchFailed)
	{
		_onHostConnected = onHostConnected;
		_onMatchFailed   = onMatchFailed;
	}

	/// <summary>
	/// Synchronized locks on this instance, so concurrent add and remove calls on the same delegate
	/// field do not lose each other's change.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddMatchReadyListener(Action listener)
	{
		_onMatchReady += listener;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveMatchReadyListener(Action listener)
	{
		_onMatchReady -= listener;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddMatchEndListener(Action listener)
	{
		_onMatchEnd += listener;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveMatchEndListener(Action listener)
	{
		_onMatchEnd -= listener;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddQuitBlockListener(Action<long> listener)
	{
		_onQuitBlocked += listener;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveQuitBlockListener(Action<long> listener)
	{
		_onQuitBlocked -= listener;
	}

	void IDependenciesInjectedListener.OnDependenciesInjected()
	{
		// Every injection resets the stored skip flag to false before friend events are
		// registered.
		SetSkipFlag(false);
		_friendEvents = ConnectionFactory.CreateEventRegistry();
		_friendEvents.Register<FriendModelChanged, FriendModelData>(OnFriendModelChanged, null);
	}

	void IWaitForFrameworkDestruction.OnFrameworkDestroyed()
	{
		// Each registry is nulled after disposal, so a second call does nothing.
		if (_matchEvents != null)
		{
			_matchEvents.Dispose();
			_matchEvents = null;
		}
		if (_friendEvents != null)
		{
			_friendEvents.Dispose();
			_friendEvents = null;
		}
	}

	[Inject]
	internal CommandFactory           CommandBuilder         { private get { return _commandBuilder;         } set { _commandBuilder         = value; } }

	[Inject]
	internal IServiceRelations        LobbyRequestFactory    { private get { return _lobbyRequestFactory;    } set { _lobbyRequestFactory    = value; } }

	[Inject]
	internal SocialConnectionProvider SessionFactory         { private get { return _sessionFactory;         } set { _sessionFactory         = value; } }

	[Inject]
	internal IServiceRequestFactory   RequestFactory         { private get { return _requestFactory;         } set { _requestFactory         = value; } }

	[Inject]
	internal ConnectionSettings       MatchResultStore       { private get { return _matchResultStore;       } set { _matchResultStore       = value; } }

	[Inject]
	internal MatchInfoSource          MatchConfigProvider    { private get { return _matchConfigProvider;    } set { _matchConfigProvider    = value; } }

	[Inject]
	internal GarageStore              PlayerProfile          { private get { return _playerProfile;          } set { _playerProfile          = value; } }

	[Inject]
	internal ScreenNavigation         HudController          { private get { return _hudController;          } set { _hudController          = value; } }

	[Inject]
	internal LoadingIndicator         ScreenOverlay          { private get { return _screenOverlay;          } set { _screenOverlay          = value; } }

	[Inject]
	internal HudControl               LobbyRoomService       { private get { return _lobbyRoomService;       } set { _lobbyRoomService       = value; } }

	[Inject]
	internal SocialConnectionProvider ConnectionFactory      { private get { return _connectionFactory;      } set { _connectionFactory      = value; } }

	[Inject]
	internal IServiceRelations        StatsRequestFactory    { private get { return _statsRequestFactory;    } set { _statsRequestFactory    = value; } }

	[Inject]
	internal DialogService            LoadingScreen          { private get { return _loadingScreen;          } set { _loadingScreen          = value; } }

	[Inject]
	internal IServiceRelations        RequestFactoryProvider { private get { return _requestFactoryProvider; } set { _requestFactoryProvider = value; } }

	public bool IsInMatch()
	{
		return _isInMatch;
	}

	public void StartMatchmaking()
	{
		Utility.Console.Log(StringTable2.GetString(302704486));
		ScreenOverlay.Show(true);

		// A true answer means the player is already in a match; a failure goes to OnRequestFailed.
		RequestFactoryProvider.Create<MatchJoinRequest>().SetAnswer(new ServiceAnswer<bool>(alreadyInMatch => OnMatchJoinChecked(alreadyInMatch), OnRequestFailed)).Execute();
	}

	private void OnMatchJoinChecked(bool alreadyInMatch)
	{
		if (alreadyInMatch)
		{
			// Already in a match: the lobby goes back to idle and the menu is re-enabled without
			// queueing.
			ScreenOverlay.Hide();
			LobbyRoomService.ShowIdle();
			HudController.SetMenuEnabled(true);
			return;
		}

		// Cleared before the new attempt so that answers from this attempt are not treated as
		// aborted.
		_matchAborted = false;

		// Only these three modes check the quitter penalty; every other mode queues directly.
		if (GetGameMode() == GameModeType.Normal || GetGameMode() == GameModeType.TeamDeathMatch || GetGameMode() == GameModeType.BrawlTeamDeathmatch)
		{
			LobbyRequestFactory.Create<LobbyQuitterRequest>().SetAnswer(new ServiceAnswer<QuitterInfo>(quitterInfo =>
			{
				// A quitter with block time 0 gets the rejoin command, unless the skip flag is
				// set, in which case it queues. A nonzero block time goes to the quit-block
				// listeners with that time. A non-quitter queues.
				if (quitterInfo.QuitLastGame)
				{
					if (quitterInfo.QuitterBlockTime == 0)
					{
						if (!GetSkipFlag())
						{
							ScreenOverlay.Hide();
							CommandBuilder.Build<MatchRejoinCommand>().Execute();
						}
						else
						{
							JoinQueue();
						}
					}
					else
					{
						ScreenOverlay.Hide();
						if (_onQuitBlocked != null)
							_onQuitBlocked(quitterInfo.QuitterBlockTime);
					}
				}
				else
				{
					JoinQueue();
				}
			}, OnRequestFailed)).Execute();
		}
		else
		{
			JoinQueue();
		}
	}

	public void ExitMatch(Action onDone)
	{
		Utility.Console.Log(StringTable2.GetString(302704390));
		ScreenOverlay.Show(false);
		// The flag is set before the leave request, so a join answer still in flight stops early,
		// and onDone runs only after LeaveQueue.
		_matchAborted = true;

		LobbyRequestFactory.Create<LeaveMatchRequest>().SetAnswer(new ServiceAnswer(() => OnLeaveCompleted(onDone), OnRequestFailed)).Execute();
	}

	public void SetSkipFlag(bool skip)
	{
		// The flag is stored as 1 or 0. GetSkipFlag is true only for a stored 1, and a missing key
		// reads as 0, i.e. false.
		PlayerPrefs.SetInt(StringTable2.GetString(302704422), skip ? 1 : 0);
	}

	public bool GetSkipFlag()
	{
		return PlayerPrefs.GetInt(StringTable2.GetString(302704422)) == 1;
	}

	internal void ConfirmStart()
	{
		_startConfirmed = true;
	}

	internal void MarkConnectionFailed()
	{
		Utility.Console.LogError(StringTable2.GetString(302704444), true);
		// All three Mark*Failed methods set the same flag and differ only in the logged message;
		// the next poll in WaitForMatchStart acts on it.
		_connectionFailed = true;
	}

	internal void MarkHostFailed()
	{
		Utility.Console.LogError(StringTable2.GetString(302704887), true);
		_connectionFailed = true;
	}

	internal void MarkJoinFailed()
	{
		Utility.Console.LogError(StringTable2.GetString(302704811), true);
		_connectionFailed = true;
	}

	private void OnFriendModelChanged(FriendModelData friendModel)
	{
		// Nothing is sent while not in a match, but the new model is still stored below.
		if (_isInMatch)
		{
			if (friendModel.IsInPlatoon())
			{
				// A platoon leader pushes the new platoon model to the lobby service.
				if (friendModel.IsLeader())
					LobbyRequestFactory.Create<LobbyInfoRequest, FriendModelData>(friendModel).Execute();
			}
			else
			{
				string title;
				string message;

				// Having no platoon ends the match. The dialog text depends on whether the
				// previous model, not yet replaced, was a leader.
				if (_friendModel.IsLeader())
				{
					title   = Localization.Get(StringTable2.GetString(302704736));
					message = Localization.Get(StringTable2.GetString(302704641));
				}
				else
				{
					title   = Localization.Get(StringTable2.GetString(302704679));
					message = Localization.Get(StringTable2.GetString(302705094));
				}

				// The dialog appears only after the leave request succeeds and LeaveQueue has run.
				ExitMatch(() => CallbackRegistry.ShowDialog(new ConfirmationDialog(title, message), null, false));
			}
		}

		// Stored last, so the leader check above compares against the previous state.
		_friendModel = friendModel;
	}

	private void JoinQueue()
	{
		// Each queue attempt starts unconfirmed, and the overlay covers the screen until an answer
		// or failure hides it.
		_startConfirmed = false;
		ScreenOverlay.Show(true);

		// Handlers are registered only when a fresh registry is created; a registry kept from an
		// earlier attempt keeps its handlers.
		if (_matchEvents == null)
		{
			_matchEvents = SessionFactory.CreateEventRegistry();

			_matchEvents.Register<MatchStartedEvent, MatchErrorCode>(OnMatchStartError, null);

			_matchEvents.Register<MatchEndedEvent, MatchErrorCode>(errorCode =>
			{
				_matchAborted = true;
				LeaveQueue();
				HudController.SetMenuEnabled(true);

				// Kicked players get a dialog with an extra button whose callback only logs; every
				// other end code gets the generic dialog.
				if (errorCode == MatchErrorCode.Kicked)
				{
					CallbackRegistry.ShowDialog(new ConfirmationDialog(Localization.Get(StringTable2.GetString(302705392)),
					                                                   Localization.Get(StringTable2.GetString(302705178)),
					                                                   Localization.Get(StringTable2.GetString(302649540)),
					                                                   () => Utility.Console.Log(StringTable2.GetString(302705451))), null, true);
				}
				else
				{
					CallbackRegistry.ShowDialog(new ConfirmationDialog(Localization.Get(StringTable2.GetString(302654867)),
					                                                   Localization.Get(StringTable2.GetString(302705607))), null, true);
				}
			}, null);

			_matchEvents.Register<MatchErrorRequest, MatchErrorCode>(errorCode =>
			{
				_matchAborted = true;

				string messageKey;
				// ServerFull and VersionMismatch have their own messages; every other code uses
				// the default message.
				switch (errorCode)
				{
					case MatchErrorCode.ServerFull:
						messageKey = StringTable2.GetString(302705629);
						break;
					case MatchErrorCode.VersionMismatch:
						messageKey = StringTable2.GetString(302705654);
						break;
					default:
						messageKey = StringTable2.GetString(302708493);
						break;
				}

				LeaveQueue();
				HudController.SetMenuEnabled(true);
				CallbackRegistry.ShowDialog(new ConfirmationDialog(Localization.Get(StringTable2.GetString(302705392)), Localization.Get(messageKey)), null, true);
			}, null);

			_matchEvents.Register<HostFoundEvent, Host, NetworkConfig>(OnHostFound, null);
			_matchEvents.Register<PlayerJoinedQueueEvent>(OnPlayerJoinedQueue, null);
			_matchEvents.Register<PlayerLeftQueueEvent>(OnPlayerLeftQueue, null);
		}

		// The brawl version is fetched before every join and passed into the join data; a failure
		// logs and then takes the normal request-failure path.
		RequestFactory.Create<BrawlVersionRequest>().SetAnswer(new ServiceAnswer<GetBrawlRequestResult>(result =>
		{
			SendJoinRequest(result.BrawlParameters.VersionNumber);
		},
		behaviour =>
		{
			Utility.Console.LogError(StringTable2.GetString(302705473), true);
			OnRequestFailed(behaviour);
		})).Execute();
	}

	private void SendJoinRequest(int brawlVersion)
	{
		// The join data takes the current platoon model, garage slot, match settings, team index,
		// leader flag and brawl version.
		JoinMatchData joinData = new JoinMatchData(_friendModel, GetGarageSlot(), MatchConfigProvider.GetMatchSettings(), GetTeamIndex(), _friendModel.IsLeader(), brawlVersion);

		LobbyRequestFactory.Create<JoinMatchRequest, JoinMatchData>(joinData).SetAnswer(new ServiceAnswer<int>(queuePosition =>
		{
			Utility.Console.Log(StringTable2.GetString(302704951));

			// An ExitMatch or error during the request stops here, so no match-found handler is
			// registered and _isInMatch stays false.
			if (_matchAborted)
			{
				ScreenOverlay.Hide();
				return;
			}

			LobbyRoomService.ShowQueue();
			LobbyRoomService.SetQueuePosition(queuePosition);

			// The match-found handler is added on each successful join, after the handlers
			// registered when the registry was created. A registration error reports, leaves the
			// queue and shows a dialog.
			_matchEvents.Register<MatchFoundEvent, MatchInfo>(OnMatchFound, exception =>
			{
				ErrorLogger.Report(new Exception(StringTable2.GetString(302705364) + exception));
				LeaveQueue();
				HudController.SetMenuEnabled(true);
				CallbackRegistry.ShowDialog(new ConfirmationDialog(Localization.Get(StringTable2.GetString(302654867)),
				                                                   Localization.Get(StringTable2.GetString(302705392))), null, true);
			});

			// A pause always leaves the queue, but shows its dialog only when the match was not
			// already aborted.
			_matchEvents.AddPauseListener(() =>
			{
				LeaveQueue();
				if (!_matchAborted)
				{
					CallbackRegistry.ShowDialog(new ConfirmationDialog(Localization.Get(StringTable2.GetString(302654867)),
					                                                   Localization.Get(StringTable2.GetString(302705556))), null, true);
				}
			});

			// Ready listeners fire first, then platoon members are marked Searching, then the
			// overlay hides and the match flag is set.
			if (_onMatchReady != null)
				_onMatchReady();

			UpdatePlatoonStatus(true);
			ScreenOverlay.Hide();
			_isInMatch = true;
		}, OnRequestFailed)).Execute();
	}

	private void OnHostFound(Host host, NetworkConfig networkConfig)
	{
		string hostAddress = host.hostAddress;

		// A null address and an empty address are logged with different formats, and both are
		// reported with the address as detail; the connect command below is built in every case.
		if (string.IsNullOrEmpty(hostAddress))
		{
			string error = StringTable2.GetString(302705126);

			if (hostAddress != null)
				Utility.Console.LogError(string.Format(StringTable2.GetString(302705068), error, hostAddress), true);
			else
				Utility.Console.LogError(string.Format(StringTable2.GetString(302704961), error), true);

			Dictionary<string, string> details = new Dictionary<string, string>();
			details.Add(StringTable2.GetString(302704986), hostAddress);

			ErrorLogger.Report(error, null, null, details);
		}

		CommandBuilder.Build<HostConnectCommand>().Inject(new HostConnectData(hostAddress, host.hostPort, networkConfig)).Execute();
	}

	private void OnPlayerJoinedQueue()
	{
		Utility.Console.Log(StringTable2.GetString(302705000));
		LobbyRoomService.AddQueuedPlayer();
	}

	private void OnPlayerLeftQueue()
	{
		Utility.Console.Log(StringTable2.GetString(302704901));
		LobbyRoomService.RemoveQueuedPlayer();
	}

	internal void SetReadyState(bool isReady)
	{
		// The answer's only callback receives a ServiceBehaviour and reads its exception. It sends
		// a LeaveMatchRequest with no answer, reports the error, leaves the queue and shows the
		// error dialog.
		ReadyRequest request = LobbyRequestFactory.Create<ReadyRequest>();
		request.Inject(isReady);
		request.SetAnswer(new ServiceAnswer(behaviour =>
		{
			LobbyRequestFactory.Create<LeaveMatchRequest>().Execute();
			ErrorLogger.Report(behaviour.exceptionThrown);
			LeaveQueue();
			HudController.SetMenuEnabled(true);
			CallbackRegistry.ShowError(behaviour, null);
		}));
		request.Execute();
	}

	private void OnMatchFound(MatchInfo matchInfo)
	{
		Utility.Console.Log(StringTable2.GetString(302704914));

		// All flags are reset for the connection phase. _matchAborted turns true so that later
		// failures and pauses skip their dialogs, and _isInMatch turns false so that friend
		// changes no longer act.
		_startConfirmed   = false;
		_connectionFailed = false;
		_matchAborted     = true;
		_isInMatch        = false;

		// The host callback receives the address, port and network config before the wait
		// coroutine starts.
		_onHostConnected(matchInfo.details.hostAddress, matchInfo.details.hostPort, matchInfo.details.networkConfig);
		TaskRunner.Instance.Run(WaitForMatchStart(matchInfo));
	}

	private IEnumerator WaitForMatchStart(MatchInfo matchInfo)
	{
		LoadingScreen.ShowLoading(StringTable2.GetString(302704563), false);
		MatchResultStore.SetMatchInfo(matchInfo);
		// The lobby queue is left as soon as the match details are stored, and keyboard shortcuts
		// are blocked while the loading dialog shows.
		LobbyRequestFactory.Create<LeaveMatchRequest>().Execute();
		HudController.SetMenuEnabled(true);
		HudController.SetShortCutMode(ShortCutMode.NoKeyboardInputAllowed);

		// The loop checks confirmation before failure, so if both flags are set before a step, the
		// match still starts. If MarkJoinFailed runs on the fifth frame while unconfirmed, that
		// frame's check calls _onMatchFailed, hides loading and shows the error screen.
		while (!_startConfirmed)
		{
			if (_connectionFailed)
			{
				_onMatchFailed();
				LoadingScreen.HideLoading(StringTable2.GetString(302704563));
				CommandBuilder.Build<ErrorScreenCommand>().Inject(StringTableBase<StringTable>.Instance.GetString(StringTable2.GetString(302704461))).Execute();
				yield break;
			}

			yield return null;
		}

		LoadingScreen.HideLoading(StringTable2.GetString(302704563));

		// The match command gets the match id, ranked flag and game-mode type from the found
		// match's details.
		CommandSettings matchSettings = new CommandSettings(matchInfo.details.matchId, matchInfo.details.settings.isRanked, matchInfo.details.settings.type);
		CommandBuilder.Build<ServiceRequestCommand>().Inject(matchSettings).Execute();
	}

	private void UpdatePlatoonStatus(bool isRanked)
	{
		// Platoon data is fetched first, and only platoon members send a status update: Searching
		// when called with true after a join, Idle when called with false from LeaveQueue.
		RequestPlatoonData(friendModel =>
		{
			if (friendModel.IsInPlatoon())
			{
				string username = User.Instance().Username;
				PlatoonMemberData.MemberStatus status;
				if (isRanked)
					status = PlatoonMemberData.MemberStatus.Searching;
				else
					status = PlatoonMemberData.MemberStatus.Idle;

				ProfileUpdateData update = new ProfileUpdateData(username, status);
				StatsRequestFactory.Create<ProfileUpdateRequest, ProfileUpdateData>(update).SetAnswer(new ServiceAnswer(OnPlatoonRequestFailed)).Execute();
			}
		});
	}

	private void RequestPlatoonData(Action<FriendModelData> onLoaded)
	{
		StatsRequestFactory.Create<LobbySyncRequest>().SetAnswer(new ServiceAnswer<FriendModelData>(onLoaded, OnPlatoonRequestFailed)).Execute();
	}

	private void OnPlatoonRequestFailed(ServiceBehaviour behaviour)
	{
		ErrorLogger.Report(behaviour.exceptionThrown);
	}

	private void OnRequestFailed(ServiceBehaviour behaviour)
	{
		// Every failed request reports and returns the lobby to idle. The dialog appears only when
		// not aborted; its confirm shows the BattleCountdown screen and its cancel does nothing.
		ErrorLogger.Report(StringTable2.GetString(302705300), behaviour.exceptionThrown.ToString(), null, null);
		ScreenOverlay.Hide();
		LobbyRoomService.ShowIdle();
		HudController.SetMenuEnabled(true);

		if (!_matchAborted)
		{
			string title   = Localization.Get(StringTable2.GetString(302654867));
			string message = Localization.Get(StringTable2.GetString(302654895));
			string confirm = Localization.Get(StringTable2.GetString(302651906));
			string cancel  = Localization.Get(StringTable2.GetString(302673061));

			ConfirmationDialog dialog = new ConfirmationDialog(title, message, confirm, cancel,
			                                                   () => HudController.ShowScreen(GuiScreens.BattleCountdown),
			                                                   () => { });
			CallbackRegistry.ShowDialog(dialog, null, true);
		}
	}

	private void OnMatchStartError(MatchErrorCode errorCode)
	{
		_matchAborted = true;
		LeaveQueue();
		HudController.SetMenuEnabled(true);

		string titleKey   = StringTable2.GetString(302654867);
		string messageKey = StringTable2.GetString(302705221);

		// PlatoonMismatch replaces both the default title and the default message; every other
		// code keeps the defaults.
		if (errorCode == MatchErrorCode.PlatoonMismatch)
		{
			titleKey   = StringTable2.GetString(302705246);
			messageKey = StringTable2.GetString(302705157);
		}

		CallbackRegistry.ShowDialog(new ConfirmationDialog(Localization.Get(titleKey), Localization.Get(messageKey)), null, true);
	}

	private void OnLeaveCompleted(Action onDone)
	{
		LeaveQueue();
		if (onDone != null)
			onDone();
	}

	private void LeaveQueue()
	{
		Utility.Console.Log(StringTable2.GetString(302705570));
		// Disposing the registry drops every handler, including the match-found and pause
		// listeners added per join, before end listeners run and platoon members are marked Idle.
		_isInMatch = false;

		if (_matchEvents != null)
		{
			_matchEvents.Dispose();
			_matchEvents = null;
		}

		ScreenOverlay.Hide();

		if (_onMatchEnd != null)
			_onMatchEnd();

		UpdatePlatoonStatus(false);
	}

	private int GetGarageSlot()
	{
		return (int)PlayerProfile.GetCurrentGarageSlot();
	}

	private GameModeType GetGameMode()
	{
		return MatchConfigProvider.GetMatchSettings().type;
	}

	public int GetTeamIndex()
	{
		// Returns the platoon size when in a platoon and 1 otherwise, so a platoon of three gives
		// 3.
		int teamIndex;
		if (_friendModel.IsInPlatoon())
			teamIndex = _friendModel.GetPlatoonSize();
		else
			teamIndex = 1;
		return teamIndex;
	}

	/// <summary>
	/// The constructor takes this callback, and OnMatchFound calls it with the found match's host
	/// address, port and network config.
	/// </summary>
	public delegate void HostConnectedCallback(string hostAddress, int hostPort, NetworkConfig networkConfig);
}
