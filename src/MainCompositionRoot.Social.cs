using Mothership.GUI.Party;
using UnityEngine;

internal sealed partial class MainCompositionRoot
{
	/// <summary>
	/// The social services: the social connection, ticked, whose handlers take the events that the
	/// server pushes; the friend, clan and party presenters with what they use, for the social
	/// screens to build; and the invite-to-party dialog under the party screen, built hidden.
	/// </summary>
	partial void InstallSocial()
	{
		_container.Bind<IDataTypeMap>().AsSingle<GameInstallerRegistry>();
		_container.BindSelf<SocialConnectionProvider>();
		_ticker.Add(_container.Build<SocialConnectionProvider>());

		_container.BindSelf<amy>();
		_container.BindSelf<ServiceContainer>();
		_container.BindSelf<FriendListBinder>();
		_container.BindSelf<FriendListViewBinder>();
		_container.BindSelf<FriendActionHandler>();
		_container.BindSelf<FriendListPresenter>();
		_container.BindSelf<dvy>();
		_container.BindSelf<ClanSearchTab>();
		_container.BindSelf<ClanSeasonRewardScreenMediator>();
		_container.BindSelf<PartyInvitePresenter>();

		GameObject party = new GameObject("PartyGUIView");
		party.AddComponent<PartyGUIView>();
		GameObject dialog = new GameObject("InvitePlayerToPartyGuiView");
		dialog.transform.SetParent(party.transform);
		InvitePlayerToPartyGuiView invite = dialog.AddComponent<InvitePlayerToPartyGuiView>();
		invite.playerNameLabel = AddLabel(dialog, "PlayerName");
		invite.errorLabel = AddLabel(dialog, "Error");
		dialog.SetActive(false);
		_container.Inject(invite);
	}

	private static UILabel AddLabel(GameObject parent, string name)
	{
		GameObject label = new GameObject(name);
		label.transform.SetParent(parent.transform);
		return label.AddComponent<UILabel>();
	}
}
