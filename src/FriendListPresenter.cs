/*
 * Presents the friend list section of the social screen. It builds a friend list model and a
 * friend request model, binds them to the view, and reloads both whenever social events, screen
 * changes, localization changes or service replies arrive. List button clicks are mapped to
 * accept, decline or resend, profile, or party-invite actions. Each request first checks the
 * friend's invite status, and its reply returns through OnFriendsReceived. Initialize creates the
 * models every handler reads, and BindView creates the view and signal used when replies arrive
 * and profiles are requested. OnFrameworkDestroyed undoes the registrations made in Initialize.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Mothership;
using Robocraft.GUI;
using Svelto.Context;
using Svelto.IoC;
using Svelto.ServiceLayer;
using Svelto.Tasks;
using UnityEngine;

internal sealed class FriendListPresenter : SocialScreenPresenterBase, IWaitForFrameworkDestruction
{
		[Inject]
		internal IServiceRelations ServiceClient { private get; set; }
		[Inject]
		internal IServiceRequestFactory RequestFactory { private get; set; }
		[Inject]
		internal DialogService UiFlagStore { private get; set; }
		[Inject]
		internal FriendListViewBinder ViewBinder { private get; set; }
		[Inject]
		internal SocialConnectionProvider ConnectionProvider { private get; set; }
		[Inject]
		internal CommandFactory MessageBus { private get; set; }
		[Inject]
		internal IContextNotifer ContextNotifier { private get; set; }
		[Inject]
		internal ScreenStateService ScreenState { private get; set; }
		[Inject]
		internal LocalizationChangeListener FriendsUpdated { private get; set; }
		[Inject]
		internal FriendActionHandler ActionHandler { private get; set; }

		public override FriendSectionType GetSectionType()
		{
			return FriendSectionType.FriendList;
		}

		/// <summary>
		/// The registry is disposed once and then set to null, so a repeated call skips it. The
		/// screen and localization listeners added in Initialize are also removed here.
		/// </summary>
		public void OnFrameworkDestroyed()
		{
			if (eventRegistry != null)
			{
				eventRegistry.Dispose();
				eventRegistry = null;
			}
			ScreenState.RemoveScreenChangedListener(OnScreenChanged);
			FriendsUpdated.OnLocalized -= RefreshFriendList;
		}

		/// <summary>
		/// Only Refresh messages whose extraData is an IList&lt;Friend&gt; are handled; any other
		/// message is ignored.
		/// </summary>
		public override void OnSocialMessage(SocialMessage message)
		{
			if (message.messageDispatched == SocialMessageType.Refresh)
			{
				IList<Friend> friends = message.extraData as IList<Friend>;
				if (friends != null)
					OnFriendsReceived(friends);
			}
		}

		/// <summary>
		/// The checks run in order, and only the first two branches consume the message. The Show
		/// sent in the first branch targets the same component whose Hide later triggers a refresh,
		/// so closing what it opened reloads the list.
		/// </summary>
		public override void HandleGenericMessage(GenericComponentMessage message)
		{
			if (message.Originator == StringTable2.GetString(302708645) && message.Message == MessageType.ButtonClicked)
			{
				DispatchGenericMessage(new GenericComponentMessage(MessageType.Show, StringTable2.GetString(302694940), StringTable2.GetString(302695088)));
				message.Consume();
			}
			else
			{
				if (message.Originator == StringTable2.GetString(302708659) && message.Message == MessageType.ButtonClicked)
				{
					SocialMessageDispatcher.Send(new SocialMessage(SocialMessageType.MaximizeFriendScreen, string.Empty, null));
					message.Consume();
				}
				else
				{
					if (message.Message == MessageType.Hide && message.Originator == StringTable2.GetString(302695088))
					{
						RefreshFriendList();
					}
					else
					{
						if (message.Message == MessageType.ButtonWithinListClicked)
						{
							// The clicked item is cast to Friend, so list rows routed here must
							// carry Friend items.
							ListItemData.ListItemClickData clickData = message.Data.UnpackData<ListItemData.ListItemClickData>();
							HandleListButton((Friend)clickData.item, clickData.buttonName);
						}
					}
				}
			}
		}

		/// <summary>
		/// Only party invite messages are handled: the pending flag is stored in the model and the
		/// view is asked to update.
		/// </summary>
		public override void HandleMessage(object message)
		{
			if (message is Mothership.GUI.Social.SocialReceivedPartyInviteMessage)
			{
				Mothership.GUI.Social.SocialReceivedPartyInviteMessage inviteMessage = message as Mothership.GUI.Social.SocialReceivedPartyInviteMessage;
				friendListModel.SetPartyInvitePending(inviteMessage.pendingInvite);
				DispatchGenericMessage(new GenericComponentMessage(MessageType.UpdateView, StringTable2.GetString(302660636), string.Empty));
			}
		}

		private void OnScreenChanged()
		{
			// The flag is true only while the current screen is BattleCountdown and false on every
			// other screen.
			friendListModel.SetBattleCountdown(ScreenState.CurrentScreen() == GuiScreens.BattleCountdown);
			DispatchGenericMessage(new GenericComponentMessage(MessageType.RefreshData, StringTable2.GetString(302660636), string.Empty));
		}

		public void AcceptFriendInvite(Friend friend)
		{
			// friend.Name is read before the null check below, so a null friend throws here instead of
			// showing the unexpected-error dialog.
			if (IsLocalUser(friend.Name))
			{
				ShowErrorDialog(StringTableBase<StringTable>.Instance.GetString(SocialErrorReason.STR_SOCIAL_REASON_USER_IS_SELF.ToString()));
			}
			else
			{
				// Only a friend whose status is InvitePending can be accepted. The service reply
				// list goes to OnFriendsReceived and any failure goes to OnRequestFailed.
				if (friend == null || friend.InviteStatus != FriendInviteStatus.InvitePending)
				{
					ShowErrorDialog(StringTableBase<StringTable>.Instance.GetString(SocialErrorReason.STR_SOCIAL_REASON_UNEXPECTED_ERROR.ToString()));
				}
				else
				{
					ServiceClient.Create<AcceptInviteRequest, string>(friend.Name).SetAnswer(new ServiceAnswer<IList<Friend>>(OnFriendsReceived, OnRequestFailed)).Execute();
					GarageStatistics.CountInviteAccepted();
				}
			}
		}

		/// <summary>
		/// Uses the same self and InvitePending checks as accepting, but sends a decline request.
		/// </summary>
		public void DeclineFriendInvite(Friend friend)
		{
			if (IsLocalUser(friend.Name))
			{
				ShowErrorDialog(StringTableBase<StringTable>.Instance.GetString(SocialErrorReason.STR_SOCIAL_REASON_USER_IS_SELF.ToString()));
			}
			else
			{
				if (friend == null || friend.InviteStatus != FriendInviteStatus.InvitePending)
				{
					ShowErrorDialog(StringTableBase<StringTable>.Instance.GetString(SocialErrorReason.STR_SOCIAL_REASON_UNEXPECTED_ERROR.ToString()));
				}
				else
				{
					ServiceClient.Create<DeclineInviteRequest, string>(friend.Name).SetAnswer(new ServiceAnswer<IList<Friend>>(OnFriendsReceived, OnRequestFailed)).Execute();
					GarageStatistics.CountInviteDeclined();
				}
			}
		}

		/// <summary>
		/// Resending needs InviteAccepted rather than Accepted, and it is counted under the same
		/// statistic as removal.
		/// </summary>
		public void ResendFriendInvite(Friend friend)
		{
			if (IsLocalUser(friend.Name))
			{
				ShowErrorDialog(StringTableBase<StringTable>.Instance.GetString(SocialErrorReason.STR_SOCIAL_REASON_USER_IS_SELF.ToString()));
			}
			else
			{
				if (friend == null || friend.InviteStatus != FriendInviteStatus.InviteAccepted)
				{
					ShowErrorDialog(StringTableBase<StringTable>.Instance.GetString(SocialErrorReason.STR_SOCIAL_REASON_UNEXPECTED_ERROR.ToString()));
				}
				else
				{
					ServiceClient.Create<ResendInviteRequest, string>(friend.Name).SetAnswer(new ServiceAnswer<IList<Friend>>(OnFriendsReceived, OnRequestFailed)).Execute();
					GarageStatistics.CountFriendRemovedOrReinvited();
				}
			}
		}

		/// <summary>
		/// Only a friend whose status is Accepted can be removed.
		/// </summary>
		public void RemoveFriend(Friend friend)
		{
			if (IsLocalUser(friend.Name))
			{
				ShowErrorDialog(StringTableBase<StringTable>.Instance.GetString(SocialErrorReason.STR_SOCIAL_REASON_USER_IS_SELF.ToString()));
			}
			else
			{
				if (friend == null || friend.InviteStatus != FriendInviteStatus.Accepted)
				{
					ShowErrorDialog(StringTableBase<StringTable>.Instance.GetString(SocialErrorReason.STR_SOCIAL_REASON_UNEXPECTED_ERROR.ToString()));
				}
				else
				{
					ServiceClient.Create<RemoveFriendRequest, string>(friend.Name).SetAnswer(new ServiceAnswer<IList<Friend>>(OnFriendsReceived, OnRequestFailed)).Execute();
					GarageStatistics.CountFriendRemovedOrReinvited();
				}
			}
		}

		/// <summary>
		/// Relies on viewSignal, so BindView must have run before a profile can be requested.
		/// </summary>
		private void RequestProfile(Friend friend)
		{
			viewSignal.TargetedDispatch(new ProfileRequestSignal(friend.Name));
		}

		/// <summary>
		/// Most registered events simply reload both models. The friend-accepted handler plays its
		/// sound on friendListView's game object, so that handler relies on BindView having run.
		/// Registering with ContextNotifier is what makes OnFrameworkDestroyed get called.
		/// </summary>
		public override void Initialize()
		{
			friendListModel = new FriendListModel(ServiceClient, RequestFactory);
			friendRequestModel = new FriendRequestModel(ServiceClient, RequestFactory);
			eventRegistry = ConnectionProvider.CreateEventRegistry();
			eventRegistry.AddStartListener(RefreshFriendList);
			eventRegistry.Register<InitialLoadCompleted, SocialEventArgs>(delegate(SocialEventArgs args) { RefreshFriendList(); }, null);
			eventRegistry.Register<ProfileLoaded, SocialEventArgs>(delegate(SocialEventArgs args) { RefreshFriendList(); }, null);
			eventRegistry.Register<RefreshRequested, SocialEventArgs>(OnRefreshRequested, null);
			eventRegistry.Register<LogoutCompleted, SocialEventArgs>(delegate(SocialEventArgs args) { RefreshFriendList(); }, null);
			eventRegistry.Register<FriendAcceptedEvent, SocialEventArgs>(delegate(SocialEventArgs args) { Fabric.EventManager.Instance.PostEvent(AudioFabricEvent.StringEvents[134], Fabric.EventAction.PlaySound, null, friendListView.gameObject); RefreshFriendList(); }, null);
			eventRegistry.Register<FriendUpdateEvent, Friend, IList<Friend>>(OnFriendUpdated, null);
			eventRegistry.Register<FriendsListEvent, IList<Friend>>(OnFriendsListReceived, null);
			eventRegistry.Register<SocialAlertEvent, SocialStatusData>(OnSocialAlert, null);
			eventRegistry.Register<FriendModelChanged, FriendModelData>(OnFriendModelChanged, null);
			ScreenState.AddScreenChangedListener(OnScreenChanged);
			RefreshFriendList();
			ContextNotifier.AddFrameworkDestructionListener(this);
			FriendsUpdated.OnLocalized += RefreshFriendList;
		}

		public override void BindView(FriendSectionViewBase view)
		{
			// The view must be a Mothership.FriendListView. Otherwise the as-cast yields null and
			// the transform access on the next lines fails.
			friendListView = view as Mothership.FriendListView;
			ViewBinder.Bind(friendListView, friendListModel, friendRequestModel);
			viewSignal = new Svelto.SignalChain.BubbleSignal<FriendViewEvent>(friendListView.transform);
			RefreshFriendList();
		}

		/// <summary>
		/// The label-to-action map is static and built lazily on the first click, so all instances
		/// share one map. A null label or an unknown label does nothing.
		/// </summary>
		private void HandleListButton(Friend friend, string buttonLabel)
		{
			if (buttonLabel != null)
			{
				int action;
				if (buttonActions == null)
				{
					Dictionary<string, int> dictionary = new Dictionary<string, int>(4);
					dictionary.Add(StringTable2.GetString(302708561), 0);
					dictionary.Add(StringTable2.GetString(302708576), 1);
					dictionary.Add(StringTable2.GetString(302708594), 2);
					dictionary.Add(StringTable2.GetString(302707908), 3);
					buttonActions = dictionary;
				}
				if (buttonActions.TryGetValue(buttonLabel, out action))
				{
					switch (action)
					{
					case 0:
						AcceptFriendInvite(friend);
						break;
					case 1:
						// Action 1 depends on status: InvitePending declines, InviteAccepted
						// resends, and any other status shows the unexpected-error dialog.
						if (friend.InviteStatus == FriendInviteStatus.InvitePending)
						{
							DeclineFriendInvite(friend);
						}
						else
						{
							if (friend.InviteStatus == FriendInviteStatus.InviteAccepted)
							{
								ResendFriendInvite(friend);
							}
							else
							{
								ShowErrorDialog(StringTableBase<StringTable>.Instance.GetString(SocialErrorReason.STR_SOCIAL_REASON_UNEXPECTED_ERROR.ToString()));
							}
						}
						break;
					case 2:
						RequestProfile(friend);
						break;
					case 3:
						// A party invite is offered only to friends in neither invite state; other
						// friends are silently skipped.
						if (friend.InviteStatus != FriendInviteStatus.InvitePending && friend.InviteStatus != FriendInviteStatus.InviteAccepted)
						{
							ActionHandler.InviteToParty(friend);
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// The received list goes to the view first, and then both models are reloaded from the
		/// service anyway.
		/// </summary>
		private void OnFriendsReceived(IList<Friend> friends)
		{
			viewSignal.Dispatch(new FriendListSignal(friends));
			RefreshFriendList();
		}

		/// <summary>
		/// The error code is cast to SocialErrorReason. Its enum name is then used as the
		/// localization key for the dialog body. The unexpected-error reason instead goes through
		/// the generic error display, with an alternative behaviour that does nothing.
		/// </summary>
		private void OnRequestFailed(ServiceBehaviour behaviour)
		{
			SocialErrorReason reason = (SocialErrorReason)behaviour.errorCode;
			if (reason != SocialErrorReason.STR_SOCIAL_REASON_UNEXPECTED_ERROR)
			{
				ShowErrorDialog(StringTableBase<StringTable>.Instance.GetString(reason.ToString()));
			}
			else
			{
				behaviour.SetAlternativeBehaviour(delegate { }, StringTableBase<StringTable>.Instance.GetString(StringTable2.GetString(302673061)));
				CallbackRegistry.ShowError(behaviour, null);
			}
		}

		private void ShowErrorDialog(string body)
		{
			CallbackRegistry.ShowDialog(new ConfirmationDialog(StringTableBase<StringTable>.Instance.GetString(StringTable2.GetString(302708493)), body), null, true);
		}

		private string GetLocalUsername()
		{
			return StripNamePrefix(Authentication.User.Instance().Username);
		}

		private bool IsLocalUser(string name)
		{
			// The comparison ignores case, so names differing only in letter case count as the
			// local user.
			return string.Compare(name, GetLocalUsername(), true) == 0;
		}

		/// <summary>
		/// The prefix is removed only when the name starts with it. A name made of the prefix
		/// followed by other text returns just that text, and any other name is returned unchanged.
		/// </summary>
		private string StripNamePrefix(string name)
		{
			string prefix = StringTable2.GetString(302695371);
			if (name.StartsWith(prefix))
			{
				return name.Substring(prefix.Length);
			}
			return name;
		}

		/// <summary>
		/// A platoon change also clears any pending party invite before the view is refreshed.
		/// </summary>
		private void OnFriendModelChanged(FriendModelData data)
		{
			friendListModel.SetPlatoon(data);
			friendListModel.SetPartyInvitePending(false);
			DispatchGenericMessage(new GenericComponentMessage(MessageType.UpdateView, StringTable2.GetString(302660636), string.Empty));
		}

		/// <summary>
		/// Each call starts a separate routine. Overlapping calls therefore run side by side, each
		/// showing and hiding the loading indicator under the same key.
		/// </summary>
		private void RefreshFriendList()
		{
			TaskRunner.Instance.Run(FriendListRefreshRoutine());
		}

		/// <summary>
		/// Both loads run in parallel and record a failure in lastBehaviour. If both fail,
		/// whichever reports last wins. RefreshData is dispatched after the loads whether or not
		/// they succeeded.
		/// </summary>
		private IEnumerator FriendListRefreshRoutine()
		{
			UiFlagStore.ShowLoading(StringTable2.GetString(302694926), false);
			ServiceBehaviour lastBehaviour = null;
			ParallelTaskCollection parallelTasks = new ParallelTaskCollection();
			parallelTasks.Add(friendListModel.Load(delegate { }, delegate(ServiceBehaviour behaviour) { lastBehaviour = behaviour; }));
			parallelTasks.Add(friendRequestModel.Load(delegate { }, delegate(ServiceBehaviour behaviour) { lastBehaviour = behaviour; }));
			yield return parallelTasks;

			UiFlagStore.HideLoading(StringTable2.GetString(302694926));
			if (lastBehaviour != null)
			{
				string title = StringTable2.GetString(302708704);
				string body = StringTable2.GetString(302708722) + GetType().Name;
				string retryText = Localization.Get(StringTable2.GetString(302651906));
				string okText = Localization.Get(StringTable2.GetString(302673061));
				// This dialog callback calls RefreshFriendList, starting a new refresh routine;
				// the other callback does nothing.
				Action okCallback = RefreshFriendList;
				CallbackRegistry.ShowDialog(new ConfirmationDialog(title, body, retryText, okText, okCallback, delegate { }), null, true);
			}
			DispatchGenericMessage(new GenericComponentMessage(MessageType.RefreshData, StringTable2.GetString(302660636), string.Empty));
		}

		private void OnRefreshRequested(SocialEventArgs args)
		{
			RefreshFriendList();
		}

		private void OnFriendUpdated(Friend friend, IList<Friend> friends)
		{
			RefreshFriendList();
		}

		private void OnFriendsListReceived(IList<Friend> friends)
		{
			RefreshFriendList();
		}

		private void OnSocialAlert(SocialStatusData statusData)
		{
			RefreshFriendList();
		}

		/// <summary>
		/// Created in Initialize and read by nearly every handler.
		/// </summary>
		private FriendListModel friendListModel;

		private Mothership.FriendListView friendListView;

		/// <summary>
		/// Created in BindView; OnFriendsReceived and RequestProfile dispatch through it.
		/// </summary>
		private Svelto.SignalChain.BubbleSignal<FriendViewEvent> viewSignal;

		private FriendRequestModel friendRequestModel;

		private IEventRegistry eventRegistry;

		/// <summary>
		/// Built on first use by HandleListButton and keyed by localized button labels.
		/// </summary>
		private static Dictionary<string, int> buttonActions;
	}
