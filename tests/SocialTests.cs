/*
 * Pushes social events through PhotonServer, drives the party invite dialog, and checks the friend
 * and platoon lists, the requests sent, dialog visibility, which screens reach the string table,
 * and the party cache path. Push runs one frame after each event so that its handler has run
 * before the test checks. OutgoingList, PlayerInfo.Instance and the user name are shared between
 * tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ExitGames.Client.Photon;
using Mothership.GUI.Party;
using Robocraft.GUI;
using UnityEngine;
using Xunit;

public sealed class SocialTests
{
    private static void Push(GameHost host, SocialEventCode code, Dictionary<byte, object> parameters)
    {
        PhotonServer.PushEvent(new EventData { Code = (byte)code, Parameters = parameters });
        host.RunFrames(1);
    }

    [Fact]
    public void AnInviteCancelledByTheServerLeavesTheOutgoingList()
    {
        // Added before the host starts; the cancel event names this entry under key 1 and removes
        // it.
        SocialNetworking.OutgoingList.Add(new Friend { Name = "cancelled", InviteStatus = FriendInviteStatus.InviteAccepted });
        using (GameHost host = new GameHost())
        {
            Push(host, SocialEventCode.FriendInviteCancelled, new Dictionary<byte, object> { { 1, "cancelled" } });

            Assert.DoesNotContain(SocialNetworking.OutgoingList, friend => friend.Name == "cancelled");
        }
    }

    [Fact]
    public void PlatoonMembersAddedByTheServerJoinAndTakeTheirStatusAndAKnownMembersAvatar()
    {
        using (GameHost host = new GameHost())
        {
            // Key 2 carries the new member's data, which makes that name a member.
            Push(host, SocialEventCode.PlatoonMemberAdded, new Dictionary<byte, object> { { 2, new PlatoonMemberData { Name = "member" } } });
            Assert.True(PlayerInfo.Instance.HasPlatoonMember("member"));

            // A status change names the member under key 1 and gives the status as an int under
            // key 3.
            Push(host, SocialEventCode.PlatoonMemberStatusChanged, new Dictionary<byte, object> { { 1, "member" }, { 3, (int)PlatoonMemberData.MemberStatus.Searching } });
            Assert.Equal(PlatoonMemberData.MemberStatus.Searching, PlayerInfo.Instance.GetPlatoonMember("member").Status);

            // An avatar change for a name that is not a member adds nothing. For a member, the
            // value under key 5 becomes its avatar id, 7 here.
            Push(host, SocialEventCode.AvatarChanged, new Dictionary<byte, object> { { 1, "stranger" }, { 4, false }, { 5, 3 } });
            Assert.False(PlayerInfo.Instance.HasPlatoonMember("stranger"));
            Push(host, SocialEventCode.AvatarChanged, new Dictionary<byte, object> { { 1, "member" }, { 4, false }, { 5, 7 } });
            Assert.Equal(7, PlayerInfo.Instance.GetPlatoonMember("member").Avatar.avatarId);
        }
    }

    [Fact]
    public void AnInviteTypedInThePartyDialogGoesToTheServerWhoseErrorOrSuccessComesBack()
    {
        PhotonServer.Clear();
        using (GameHost host = new GameHost())
        {
            host.RunFrames(4);
            host.container.Build<FriendActionHandler>().InviteToParty(new Friend { Name = "ann" });
            InvitePlayerToPartyGuiView dialog = GameObject.Find("PartyGUIView").GetComponentInChildren<InvitePlayerToPartyGuiView>(true);
            // Opening the dialog for a friend fills in that friend's name.
            Assert.Equal("ann", dialog.playerNameLabel.text);

            dialog.inviteTextEntry.value = "bob";
            host.RunFrames(1);
            // The typed name goes out under key 1 of operation 135, and with no answer the failure
            // text ends up in the error label.
            dialog.inviteTextEntry.Submit();
            host.RunFrames(5);
            Assert.Equal("bob", PhotonServer.received.Last(r => r.OperationCode == 135).Parameters[1]);
            Assert.Equal("operation 135 has no answer", dialog.errorLabel.text);

            PhotonServer.SetAnswer(135, new Dictionary<byte, object> { { 1, "bob" } });
            // Once an answer exists, OK leaves the dialog open until the next frame closes it.
            UICamera.Click(GameObject.Find("okButton"));
            Assert.True(dialog.gameObject.activeSelf);
            host.RunFrames(1);
            Assert.False(dialog.gameObject.activeSelf);
        }
    }

    [Fact]
    public void TheShownInviteDialogClosesOnAClickOutsideItOrOnLeavingTheScreen()
    {
        using (GameHost host = new GameHost())
        {
            host.RunFrames(1);
            FriendActionHandler friendAction = host.container.Build<FriendActionHandler>();
            friendAction.InviteToParty(new Friend { Name = "ann" });
            GameObject dialog = GameObject.Find("InvitePlayerToPartyGuiView");
            // The mouse button is held while clicking: a click on the player name keeps the dialog
            // shown, and a click on the chat view hides it.
            Input.SetMouseButtonDown(0, true);
            UICamera.Click(GameObject.Find("PlayerName"));
            host.RunFrames(1);
            bool shownAfterClickInside = dialog.activeSelf;
            UICamera.Click(GameObject.Find("ChatView"));
            host.RunFrames(1);
            // The button is released before the asserts, so a failing assert does not leave it
            // held for later tests.
            Input.SetMouseButtonDown(0, false);
            Assert.True(shownAfterClickInside);
            Assert.False(dialog.activeSelf);

            friendAction.InviteToParty(new Friend { Name = "ann" });
            // Showing another screen closes the dialog at once, without a frame.
            host.container.Build<GuiHandler>().ShowScreen(GuiScreens.BattleCountdown);
            Assert.False(dialog.activeSelf);
        }
    }

    [Fact]
    public void TheRewardScreenIsBuiltWithItsLabelsAndTheFriendAndClanScreensStopAtTheirHiddenStringsWhenShown()
    {
        using (GameHost host = new GameHost())
        {
            host.RunFrames(1);
            ClanSeasonRewardScreenView reward = UnityEngine.Object.FindObjectOfType<ClanSeasonRewardScreenView>();
            Assert.NotNull(reward.confirmButton.GetComponent<GenericComponentViewBase>());
            Assert.NotNull(reward.clanNameLabel.GetComponent<GenericTextLabelComponentView>());
            // After one frame the reward screen's views exist and nothing has used the string
            // table. Activating the friend list and clan search views and running a frame logs the
            // routines of both.
            Assert.DoesNotContain("StringTable2", host.Log);

            UnityEngine.Object.FindObjectOfType<Mothership.FriendListView>().gameObject.SetActive(true);
            UnityEngine.Object.FindObjectOfType<SearchClansView>().gameObject.SetActive(true);
            host.RunFrames(1);
            Assert.Contains("FriendListPresenter.FriendListRefreshRoutine", host.Log);
            Assert.Contains("ClanSearchTab.BindView", host.Log);
        }
    }

    [Fact]
    public void ThePartyCacheFileIsNamedFromTheUserNameHash()
    {
        // The signed-in name is kept here and put back at the end, because the user instance is
        // shared.
        string signedIn = Authentication.User.Instance().Username;
        Authentication.User.Instance().Username = "ann";
        string folder = Application.dataPath + "/../CachedData/Party";

        Assert.Equal(folder, DataPaths.GetDataPath());
        // The file name is PartyData, then digits, then Date.dat, in the Party cache folder, and
        // it comes out the same on every call for one user name.
        Assert.Matches("^" + System.Text.RegularExpressions.Regex.Escape(folder) + "/PartyData[0-9]+Date\\.dat$", DataPaths.BuildPartyDataFilePath());
        Assert.Equal(DataPaths.BuildPartyDataFilePath(), DataPaths.BuildPartyDataFilePath());
        // Resolving a URL keeps its last path segment as the file name in the same folder.
        Assert.Equal(folder + "/party.dat", DataPaths.ResolvePath("http://host/files/party.dat"));
        Authentication.User.Instance().Username = signedIn;
    }
}
