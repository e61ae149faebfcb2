using System;
using System.Collections.Generic;
using ExitGames.Client.Photon;
using Mothership.GUI.Party;
using Robocraft.GUI;
using Svelto.ServiceLayer;
using Svelto.SignalChain;
using UnityEngine;
using Xunit;

public sealed class SocialTests
{
    /// <summary>What a text field's widget sends with its text.</summary>
    private sealed class Text : IGenericComponentDataContainer
    {
        private readonly string _text;

        public Text(string text)
        {
            _text = text;
        }

        public T UnpackData<T>()
        {
            return (T)(object)_text;
        }
    }

    /// <summary>A listener in a view hierarchy that keeps what reaches it.</summary>
    private sealed class Heard : MonoBehaviour, IChainListener
    {
        public readonly List<object> messages = new List<object>();

        public void Listen(object message)
        {
            messages.Add(message);
        }
    }

    private static void Push(GameHost host, SocialEventCode code, Dictionary<byte, object> parameters)
    {
        PhotonServer.PushEvent(new EventData { Code = (byte)code, Parameters = parameters });
        host.RunFrames(1);
    }

    private static IEventRegistry Events(GameHost host)
    {
        return host.container.Build<SocialConnectionProvider>().CreateEventRegistry();
    }

    [Fact]
    public void AnInviteCancelledByTheServerLeavesTheOutgoingListAndIsTold()
    {
        SocialNetworking.OutgoingList.Add(new Friend { Name = "cancelled", InviteStatus = FriendInviteStatus.InviteAccepted });
        using (GameHost host = new GameHost())
        using (IEventRegistry events = Events(host))
        {
            List<SocialEventArgs> heard = new List<SocialEventArgs>();
            events.Register<LogoutCompleted, SocialEventArgs>(heard.Add, null);

            Push(host, SocialEventCode.FriendInviteCancelled, new Dictionary<byte, object> { { 1, "cancelled" } });

            Assert.DoesNotContain(SocialNetworking.OutgoingList, friend => friend.Name == "cancelled");
            Assert.Equal("cancelled", Assert.Single(heard).name);
        }
    }

    [Fact]
    public void AMemberAddedByTheServerJoinsThePlatoonAndACopyOfTheModelIsPublished()
    {
        using (GameHost host = new GameHost())
        using (IEventRegistry events = Events(host))
        {
            int recalculations = 0;
            List<FriendModelData> models = new List<FriendModelData>();
            events.Register<IEventSource>(() => recalculations++, null);
            events.Register<FriendModelChanged, FriendModelData>(models.Add, null);

            Push(host, SocialEventCode.PlatoonMemberAdded, new Dictionary<byte, object> { { 2, new PlatoonMemberData { Name = "added" } } });

            Assert.True(PlayerInfo.Instance.agjy("added"));
            Assert.Equal(1, recalculations);
            FriendModelData published = Assert.Single(models);
            Assert.NotSame(PlayerInfo.Instance, published);
            Assert.NotSame(PlayerInfo.Instance.agjx("added"), published.agjx("added"));
        }
    }

    [Fact]
    public void AStatusChangeIsToldWithTheOldAndNewStatus()
    {
        using (GameHost host = new GameHost())
        using (IEventRegistry events = Events(host))
        {
            Push(host, SocialEventCode.PlatoonMemberAdded, new Dictionary<byte, object> { { 2, new PlatoonMemberData { Name = "searching" } } });
            List<aab> changes = new List<aab>();
            List<FriendModelData> models = new List<FriendModelData>();
            events.Register<dsy, string, aab>((name, change) => changes.Add(change), null);
            events.Register<FriendModelChanged, FriendModelData>(models.Add, null);

            Push(host, SocialEventCode.PlatoonMemberStatusChanged, new Dictionary<byte, object> { { 1, "searching" }, { 3, (int)PlatoonMemberData.MemberStatus.Searching } });

            Assert.Equal(PlatoonMemberData.MemberStatus.Searching, PlayerInfo.Instance.agjx("searching").astp);
            aab change = Assert.Single(changes);
            Assert.Equal(PlatoonMemberData.MemberStatus.Idle, change.lvr);
            Assert.Equal(PlatoonMemberData.MemberStatus.Searching, change.lvs);
            Assert.Equal(PlatoonMemberData.MemberStatus.Searching, Assert.Single(models).agjx("searching").astp);
        }
    }

    [Fact]
    public void AnAvatarChangeUpdatesAKnownMemberAndIgnoresAnUnknownUser()
    {
        using (GameHost host = new GameHost())
        using (IEventRegistry events = Events(host))
        {
            PlayerInfo.Instance.AddPlatoonMember(new PlatoonMemberData { Name = "avatar" });
            List<at> avatars = new List<at>();
            events.Register<gs, at>(avatars.Add, null);

            Push(host, SocialEventCode.AvatarChanged, new Dictionary<byte, object> { { 1, "stranger" }, { 4, false }, { 5, 3 } });
            Assert.Empty(avatars);

            Push(host, SocialEventCode.AvatarChanged, new Dictionary<byte, object> { { 1, "avatar" }, { 4, false }, { 5, 7 } });
            Assert.Equal(7, PlayerInfo.Instance.agjx("avatar").astq.avatarId);
            Assert.Equal("avatar", Assert.Single(avatars).userId);
        }
    }

    [Fact]
    public void ARegistryHearsTheConnectionStartHandsItsListenersErrorsOnAndHearsNothingOnceDisposed()
    {
        using (GameHost host = new GameHost())
        {
            IEventRegistry events = Events(host);
            int starts = 0;
            List<Exception> errors = new List<Exception>();
            events.AddStartListener(() => starts++);
            events.Register<FriendModelChanged, FriendModelData>(model => { throw new InvalidOperationException(); }, errors.Add);
            Assert.False(events.IsActive());

            host.RunFrames(1);
            Assert.Equal(1, starts);
            Assert.True(events.IsActive());

            SocialEventHub.Instance().Publish<FriendModelChanged, FriendModelData>(new FriendModelData());
            Assert.IsType<InvalidOperationException>(Assert.Single(errors));

            events.Dispose();
            SocialEventHub.Instance().Publish<FriendModelChanged, FriendModelData>(new FriendModelData());
            Assert.Single(errors);
        }
    }

    [Fact]
    public void TheInviteDialogOpensPrefilledSendsTheTypedNameOnceAndClosesOnSuccess()
    {
        using (GameHost host = new GameHost())
        {
            host.RunFrames(1);
            GuiHandler screens = host.container.Build<GuiHandler>();
            GameObject party = GameObject.Find("PartyGUIView");
            InvitePlayerToPartyGuiView dialog = party.GetComponentInChildren<InvitePlayerToPartyGuiView>(true);
            screens.SetShortCutMode(ShortCutMode.BuildShortCuts);

            new SignalChain(party.transform).DeepBroadcast(new ReferFriendRequest("ann"));
            Heard partyScreen = party.AddComponent<Heard>();
            Assert.True(dialog.gameObject.activeSelf);
            Assert.Equal("ann", dialog.playerNameLabel.text);
            Assert.Equal(ShortCutMode.OnlyEsc, screens.CurrentShortCutMode());

            dialog.Listen(new GenericComponentMessage(MessageType.TextEntryChanged, "inviteTextEntry", string.Empty, new Text("bob")));
            dialog.Listen(new GenericComponentMessage(MessageType.TextEntrySubmitted, "inviteTextEntry", string.Empty));
            dialog.Listen(new GenericComponentMessage(MessageType.TextEntrySubmitted, "inviteTextEntry", string.Empty));
            InviteFriendRequestSignal sent = Assert.IsType<InviteFriendRequestSignal>(Assert.Single(partyScreen.messages));
            Assert.Equal("bob", typeof(InviteFriendRequestSignal).GetField("_username", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(sent));

            dialog.Listen(new InviteToPartyReturn(false, "no such player"));
            Assert.Equal("no such player", dialog.errorLabel.text);
            Assert.True(dialog.gameObject.activeSelf);

            dialog.Listen(new InviteToPartyReturn(true, null));
            Assert.False(dialog.gameObject.activeSelf);
            Assert.Equal(ShortCutMode.BuildShortCuts, screens.CurrentShortCutMode());
        }
    }

    [Fact]
    public void LeavingTheScreenClosesTheInviteDialog()
    {
        using (GameHost host = new GameHost())
        {
            host.RunFrames(1);
            InvitePlayerToPartyGuiView dialog = GameObject.Find("PartyGUIView").GetComponentInChildren<InvitePlayerToPartyGuiView>(true);
            dialog.Listen(new ReferFriendRequest("ann"));

            host.container.Build<GuiHandler>().ShowScreen(GuiScreens.BattleCountdown);

            Assert.False(dialog.gameObject.activeSelf);
        }
    }

    [Fact]
    public void TheClanSearchFieldBlocksTheShortcutsWhileFocusedAndRestoresThem()
    {
        using (GameHost host = new GameHost())
        {
            GuiHandler screens = host.container.Build<GuiHandler>();
            screens.SetShortCutMode(ShortCutMode.OnlyEsc);
            ClanSearchTab tab = host.container.Build<ClanSearchTab>();
            tab.CreateService();

            tab.HandleGenericMessage(new GenericComponentMessage(MessageType.OnFocus, "searchField", string.Empty));
            Assert.Equal(ShortCutMode.NoKeyboardInputAllowed, screens.CurrentShortCutMode());
            tab.HandleGenericMessage(new GenericComponentMessage(MessageType.OnUnfocus, "searchField", string.Empty));
            Assert.Equal(ShortCutMode.OnlyEsc, screens.CurrentShortCutMode());
        }
    }

    [Fact]
    public void TheClanSearchAsksForTheTextOrTheDefaultListAndKeepsTheClansFound()
    {
        PhotonServer.Clear();
        PhotonServer.SetAnswer(130, new Dictionary<byte, object> { { 1, new[] { new yb.yc { ldi = 4, ldh = "Wolves" } } } });
        using (GameHost host = new GameHost())
        {
            bkt search = new bkt(host.container.Build<IServiceRelations>());
            int loaded = 0;
            search.wbo("wol", false);
            search.__n5f92770b7ad21e53439ea5ea(() => loaded++, null);
            host.RunFrames(1);

            Assert.Equal("wol", PhotonServer.received[0].Parameters[1]);
            Assert.Equal(1, loaded);
            Assert.Equal(1, search.__n058fcca191ce08ce0564bd6e());
            Assert.Equal("Wolves", search.__n01fbf7ed56e1e8a53d89762b<yb.yc>(0).ldh);

            search.wbo("wol", true);
            search.__n5f92770b7ad21e53439ea5ea(() => loaded++, null);
            host.RunFrames(1);
            Assert.Null(PhotonServer.received[1].Parameters[1]);
        }
    }

    [Fact]
    public void AnAcceptedInviteIsSentByNameAndAnsweredWithTheFriendList()
    {
        PhotonServer.Clear();
        PhotonServer.SetAnswer(131, new Dictionary<byte, object> { { 1, new[] { new Friend { Name = "bob", InviteStatus = FriendInviteStatus.Accepted } } } });
        using (GameHost host = new GameHost())
        {
            List<IList<Friend>> answers = new List<IList<Friend>>();
            host.container.Build<IServiceRelations>().Create<AcceptInviteRequest, string>("bob").SetAnswer(new ServiceAnswer<IList<Friend>>(answers.Add)).Execute();
            host.RunFrames(1);

            Assert.Equal("bob", PhotonServer.received[0].Parameters[1]);
            Assert.Equal(FriendInviteStatus.Accepted, Assert.Single(Assert.Single(answers)).InviteStatus);
        }
    }

    [Fact]
    public void TheRewardScreenLabelsShowWhatTheScreenSendsToTheirNames()
    {
        using (GameHost host = new GameHost())
        {
            GameObject screen = new GameObject("ClanSeasonRewardScreen");
            GUIScreenRoot root = screen.AddComponent<GUIScreenRoot>();
            ClanSeasonRewardScreenView view = screen.AddComponent<ClanSeasonRewardScreenView>();
            foreach (System.Reflection.FieldInfo field in typeof(ClanSeasonRewardScreenView).GetFields())
            {
                GameObject part = new GameObject(field.Name);
                part.transform.SetParent(screen.transform);
                new GameObject("Label").AddComponent<UILabel>().transform.SetParent(part.transform);
                field.SetValue(view, part);
            }

            host.container.Build<ClanSeasonRewardScreenMediator>().BuildRewardScreen(view, root);
            root.Listen(new GenericComponentMessage(MessageType.SetData, string.Empty, ClanSeasonRewardScreenComponentNames.CLAN_NAME_LABEL_NAME, new Text("Wolves")));

            Assert.Equal("Wolves", view.clanNameLabel.GetComponentInChildren<UILabel>().text);
            Assert.Null(view.robitsLabel.GetComponentInChildren<UILabel>().text);
        }
    }

    [Fact]
    public void AClickOnAFriendRowIsPassedUpWithTheRowAndAClickFromElsewherePassesBy()
    {
        using (GameHost host = new GameHost())
        {
            GameObject screen = new GameObject("FriendsScreen");
            Heard above = screen.AddComponent<Heard>();
            GameObject list = new GameObject("FriendList");
            list.transform.SetParent(screen.transform);
            FriendListComponentView view = list.AddComponent<FriendListComponentView>();
            ListButtonClickHandler component = new ListButtonClickHandler();
            component.ComponentName("friends");
            component.SetView(view);
            view.component = component;
            GameObject[] rows = { new GameObject("Row0"), new GameObject("Row1") };
            foreach (GameObject row in rows)
            {
                row.transform.SetParent(list.transform);
            }
            view.Listen(new GenericComponentMessage(MessageType.RefreshData, string.Empty, "friends"));

            Friend bob = new Friend { Name = "bob" };
            GenericComponentMessage click = new GenericComponentMessage(MessageType.ButtonWithinListClicked, "remove", string.Empty, new ListItemData(rows[1], -1, bob, "remove"));
            view.Listen(click);
            Assert.True(click.IsConsumed());
            GenericComponentMessage passedUp = Assert.IsType<GenericComponentMessage>(Assert.Single(above.messages));
            Assert.Equal("friends", passedUp.Target);
            ListItemData.ListItemClickData data = passedUp.Data.UnpackData<ListItemData.ListItemClickData>();
            Assert.Equal(1, data.index);
            Assert.Same(bob, data.aasz);
            Assert.Equal("remove", data.aatc);

            GenericComponentMessage elsewhere = new GenericComponentMessage(MessageType.ButtonWithinListClicked, "remove", string.Empty, new ListItemData(screen, -1, bob, "remove"));
            view.Listen(elsewhere);
            Assert.False(elsewhere.IsConsumed());
            Assert.Single(above.messages);
        }
    }

    [Fact]
    public void ThePartyCacheFileIsNamedFromTheUserNameHash()
    {
        string signedIn = Authentication.User.Instance().Username;
        Authentication.User.Instance().Username = "ann";
        string folder = Application.dataPath + "/../CachedData/Party";

        Assert.Equal(folder, DataPaths.GetDataPath());
        Assert.Matches("^" + System.Text.RegularExpressions.Regex.Escape(folder) + "/PartyData[0-9]+Date\\.dat$", DataPaths.BuildUserFolderName());
        Assert.Equal(DataPaths.BuildUserFolderName(), DataPaths.BuildUserFolderName());
        Assert.Equal(folder + "/party.dat", DataPaths.ResolvePath("http://host/files/party.dat"));
        Authentication.User.Instance().Username = signedIn;
    }
}
