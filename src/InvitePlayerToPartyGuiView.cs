using Svelto.Context;
using Svelto.IoC;
using Svelto.SignalChain;
using UnityEngine;

namespace Mothership.GUI.Party
{
	/// <summary>
	/// The invite-to-party dialog: the player's name and the error line. The messages that reach it
	/// go to its presenter, which it takes once the framework is initialized, every service bound.
	/// </summary>
	internal sealed class InvitePlayerToPartyGuiView : MonoBehaviour, IChainListener, IWaitForFrameworkInitialization
	{
		public UILabel playerNameLabel;
		public UILabel errorLabel;

		private PartyInvitePresenter _presenter;

		[Inject]
		internal IContainer Container { private get; set; }

		void IWaitForFrameworkInitialization.OnFrameworkInitialized()
		{
			_presenter = Container.Build<PartyInvitePresenter>();
			_presenter.Bind(this);
		}

		public void Listen(object message)
		{
			_presenter.HandleMessage(message);
		}

		public void Show(string playerName)
		{
			playerNameLabel.text = playerName;
			gameObject.SetActive(true);
		}

		public void Hide()
		{
			gameObject.SetActive(false);
		}

		public void ShowNoErrorMsg()
		{
			errorLabel.text = string.Empty;
		}

		public void DisplayErrorMsg(string message)
		{
			errorLabel.text = message;
		}
	}
}
