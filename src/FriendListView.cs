using Svelto.IoC;

namespace Mothership
{
	/// <summary>
	/// The friend list section's view, bound to the friends and the invites that it shows. Its
	/// presenter is set up and bound to it when the section is first shown.
	/// </summary>
	internal sealed class FriendListView : FriendSectionViewBase
	{
		public FriendListModel friends;
		public FriendRequestModel requests;

		[Inject]
		internal FriendListPresenter presenter { private get; set; }

		private void Start()
		{
			presenter.Initialize();
			presenter.BindView(this);
		}
	}
}
