using Mothership;
using Mothership.GUI.Party;
using Robocraft.GUI;
using UnityEngine;

internal sealed partial class MainCompositionRoot
{
	/// <summary>
	/// The social services: the social connection, ticked, whose handlers take the events that the
	/// server pushes; the friend, clan and party presenters with what they use, for the social
	/// screens to build; and the invite-to-party dialog under the party screen, built hidden with
	/// its text field and OK button. The friend list and clan search screens are built hidden and
	/// start their presenters when first shown; the clan season reward screen is built hidden with
	/// its button, avatar and labels.
	/// </summary>
	partial void InstallSocial()
	{
		_container.Bind<IDataTypeMap>().AsSingle<GameInstallerRegistry>();
		_container.BindSelf<SocialConnectionProvider>();
		_ticker.Add(_container.Build<SocialConnectionProvider>());

		_container.BindSelf<SocialMessageSender>();
		_container.BindSelf<ServiceContainer>();
		_container.BindSelf<FriendListBinder>();
		_container.BindSelf<FriendListViewBinder>();
		_container.BindSelf<FriendActionHandler>();
		_container.BindSelf<FriendListPresenter>();
		_container.BindSelf<SearchClansViewBinder>();
		_container.BindSelf<ClanSearchTab>();
		_container.BindSelf<ClanSeasonRewardScreenMediator>();
		_container.BindSelf<PartyInvitePresenter>();

		GameObject party = new GameObject("PartyGUIView");
		_container.Inject(party.AddComponent<PartyGUIView>());
		GameObject dialog = new GameObject("InvitePlayerToPartyGuiView");
		dialog.transform.SetParent(party.transform);
		InvitePlayerToPartyGuiView invite = dialog.AddComponent<InvitePlayerToPartyGuiView>();
		invite.playerNameLabel = AddLabel(dialog, "PlayerName");
		invite.errorLabel = AddLabel(dialog, "Error");
		invite.inviteTextEntry = AddPart(dialog, "inviteTextEntry").AddComponent<UIInput>();
		_container.Build<ServiceContainer>().Build(GUIComponentType.Button, null, AddPart(dialog, "okButton"), false).GUIComponent.ComponentName("okButton");
		dialog.SetActive(false);
		_container.Inject(invite);

		GameObject friends = new GameObject("FriendsScreen");
		friends.AddComponent<FriendViewEvent>();
		_container.Inject(friends.AddComponent<FriendListView>());
		friends.SetActive(false);
		GameObject clans = new GameObject("ClanSearchScreen");
		_container.Inject(clans.AddComponent<SearchClansView>());
		clans.SetActive(false);

		GameObject reward = new GameObject("ClanSeasonRewardScreen");
		ClanSeasonRewardScreenView rewardView = reward.AddComponent<ClanSeasonRewardScreenView>();
		rewardView.confirmButton = AddPart(reward, ClanSeasonRewardScreenComponentNames.CONFIRM_BUTTON_NAME);
		rewardView.clanAvatar = AddPart(reward, ClanSeasonRewardScreenComponentNames.CLAN_AVATAR_NAME);
		rewardView.clanSeasonLabel = AddLabel(reward, ClanSeasonRewardScreenComponentNames.CLAN_SEASON_LABEL_NAME).gameObject;
		rewardView.robitsLabel = AddLabel(reward, ClanSeasonRewardScreenComponentNames.ROBITS_REWARD_LABEL_NAME).gameObject;
		rewardView.personalSeasonExperienceLabel = AddLabel(reward, ClanSeasonRewardScreenComponentNames.PERSONAL_SEASON_EXPERIENCE_LABEL).gameObject;
		rewardView.averageSeasonExperienceLabel = AddLabel(reward, ClanSeasonRewardScreenComponentNames.AVERAGE_SEASON_EXPERIENCE_LABEL).gameObject;
		rewardView.totalSeasonExperienceLabel = AddLabel(reward, ClanSeasonRewardScreenComponentNames.TOTAL_SEASON_EXPERIENCE_LABEL).gameObject;
		rewardView.clanNameLabel = AddLabel(reward, ClanSeasonRewardScreenComponentNames.CLAN_NAME_LABEL_NAME).gameObject;
		_container.Build<ClanSeasonRewardScreenMediator>().BuildRewardScreen(rewardView, reward.AddComponent<GUIScreenRoot>());
		reward.SetActive(false);
	}

	private static GameObject AddPart(GameObject parent, string name)
	{
		GameObject part = new GameObject(name);
		part.transform.SetParent(parent.transform);
		return part;
	}

	private static UILabel AddLabel(GameObject parent, string name)
	{
		return AddPart(parent, name).AddComponent<UILabel>();
	}
}
