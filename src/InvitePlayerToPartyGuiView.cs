using Robocraft.GUI;
using Svelto.Context;
using Svelto.IoC;
using Svelto.SignalChain;
using UnityEngine;

namespace Mothership.GUI.Party
{
	/// <summary>
	/// The invite-to-party dialog: the player's name, the error line and the field the player types
	/// a name in. The messages that reach it, with the field's text as it changes and its Enter, go to
	/// its presenter, which it takes once the framework is initialized, every service bound; while it
	/// is shown, a click outside it closes it.
	/// </summary>
	internal sealed class InvitePlayerToPartyGuiView : MonoBehaviour, IChainListener, IWaitForFrameworkInitialization
	{
		public UILabel playerNameLabel;
		public UILabel errorLabel;
		public UIInput inviteTextEntry;

		private PartyInvitePresenter _presenter;
		private string _text = string.Empty;

		[Inject]
		internal IContainer Container { private get; set; }

		void IWaitForFrameworkInitialization.OnFrameworkInitialized()
		{
			_presenter = Container.Build<PartyInvitePresenter>();
			_presenter.Bind(this);
			EventDelegate.Add(inviteTextEntry.onSubmit, OnSubmit);
		}

		private void Update()
		{
			OnTextChanged();
			_presenter.HideIfClickedOutside();
		}

		private void OnTextChanged()
		{
			if (inviteTextEntry.value != _text)
			{
				_text = inviteTextEntry.value;
				Listen(new GenericComponentMessage(MessageType.TextEntryChanged, inviteTextEntry.name, string.Empty, new GenericComponentValue(_text)));
			}
		}

		private void OnSubmit()
		{
			OnTextChanged();
			Listen(new GenericComponentMessage(MessageType.TextEntrySubmitted, inviteTextEntry.name, string.Empty));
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
