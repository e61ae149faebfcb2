using Svelto.IoC;
using Svelto.ServiceLayer;
using Svelto.SignalChain;
using UnityEngine;

namespace Mothership.GUI.Party
{
	/// <summary>
	/// The party screen's root, to which its dialogs send their requests: an invite goes to the
	/// social service, and its answer goes back down to the dialogs.
	/// </summary>
	internal sealed class PartyGUIView : MonoBehaviour, IChainListener
	{
		[Inject]
		internal IServiceRelations ServiceFactory { private get; set; }

		public void Listen(object message)
		{
			InviteFriendRequestSignal invite = message as InviteFriendRequestSignal;
			if (invite != null)
			{
				ServiceFactory.Create<InviteToPartyRequest, string>(invite.GetUsername()).SetAnswer(new ServiceAnswer<string>(OnInviteSent, OnInviteFailed)).Execute();
			}
		}

		private void OnInviteSent(string username)
		{
			new SignalChain(transform).DeepBroadcast(new InviteToPartyReturn(true, username));
		}

		private void OnInviteFailed(ServiceBehaviour behaviour)
		{
			new SignalChain(transform).DeepBroadcast(new InviteToPartyReturn(false, behaviour.errorBody));
		}
	}
}
