/*
 * Runs the invite-to-party dialog. GUI messages record the typed username and send an invite. A
 * refer request opens the view with focus and Esc-only shortcuts. The invite reply either shows
 * its title as an error or hides the view. Bind must run first, because it creates the signal
 * chain, the bubble signal and the reusable focus message that every other path uses. Hiding
 * restores the shortcut mode saved on show and releases focus.
 */
using Mothership.GUI.Party;
using Svelto.SignalChain;

using UnityEngine;

internal sealed class PartyInvitePresenter : IImplementGuiFocus
	{
		[Svelto.IoC.Inject]
		internal IServiceRelations GuiNavigator { private get; set; }

		[Svelto.IoC.Inject]
		internal ScreenStateService GuiFocusService { private get; set; }

		[Svelto.IoC.Inject]
		internal DialogService PartyService { private get; set; }

		public void Bind(InvitePlayerToPartyGuiView view)
		{	
			_view = view;
			
			_inviteFriendSignalChain = new SignalChain(_view.transform);
			_partyBubbleSignal = new BubbleSignal<PartyGUIView>(_view.transform);
			// A single message object is reused for focus and unfocus; its Message field is
			// overwritten before each broadcast.
			_focusMessage = new Robocraft.GUI.GenericComponentMessage(Robocraft.GUI.MessageType.SetFocus, string.Empty, string.Empty);
		}

		public void HandleMessage(object inMessage)
		{
			if (inMessage is Robocraft.GUI.GenericComponentMessage)
			{
				Robocraft.GUI.GenericComponentMessage msg = inMessage as Robocraft.GUI.GenericComponentMessage;

				switch (msg.Message)
				{
					case Robocraft.GUI.MessageType.ButtonClicked:
						if(msg.Originator == "okButton")
						{
							ConfirmInviteToPlayPress();
						}
						break;
					case Robocraft.GUI.MessageType.TextEntryChanged:
						if(msg.Originator == "inviteTextEntry")
						{
							_enteredUsername = msg.Data.UnpackData<string>();
						}
						break;
					case Robocraft.GUI.MessageType.TextEntrySubmitted:
						// Submitting with Enter is ignored while an invite is outstanding; the OK
						// button path at the ButtonClicked case has no such check.
						if(msg.Originator == "inviteTextEntry" && !_invitePending)
						{
							ConfirmInviteToPlayPress();
						}
						break;
				}
			}
			else if (inMessage is ReferFriendRequest)
			{
				ShowView((ReferFriendRequest)inMessage);
			}
			else if ( inMessage is InviteToPartyReturn )
			{
				// Cleared before the result is examined, so a failed invite can be sent again.
				_invitePending = false;
				InviteToPartyReturn returnMsg = ( InviteToPartyReturn )inMessage;

				if ( returnMsg.IsSuccess() == false )
				{
					ShowError( returnMsg.GetTitle() );
				}
				else
				{
					DoHide();
				}
			}
			else if (inMessage is HideTooltipScreenEvent || inMessage is HideScreenSignal)
			{
				DoHide();
			}
		}

		private void DoHide()
		{
			// Does nothing when the view is already inactive, so repeated hide requests don't
			// restore the shortcut mode twice or remove focus twice.
			if (_view.gameObject.activeSelf)
			{
				_focusMessage.Message = Robocraft.GUI.MessageType.SetUnfocus;
				
				_inviteFriendSignalChain.DeepBroadcast(_focusMessage);
				
				_view.Hide();

				GuiFocusService.SetShortCutMode( _previousShortCutMode );
				GuiFocusService.RemoveFocus( this );
			}
		}

		private void ShowView(ReferFriendRequest a_msg)
		{
			_view.ShowNoErrorMsg();
			_view.Show(a_msg.PlayerName);

			_focusMessage.Message = Robocraft.GUI.MessageType.SetFocus;
			_inviteFriendSignalChain.DeepBroadcast(_focusMessage);

			// Saved before switching to Esc-only so that DoHide can put the previous mode back.
			_previousShortCutMode = GuiFocusService.CurrentShortCutMode();
			GuiFocusService.SetShortCutMode( ShortCutMode.OnlyEsc );
			GuiFocusService.AddFocus( this );
		}

		public void HideIfClickedOutside()
		{
				if (Input.GetMouseButtonDown(0))
				{
					GameObject hoveredObject = UICamera.hoveredObject;

					// The click counts as outside when nothing is hovered, or when the hovered
					// object is not under the view's parent transform.
					bool mousePressedOutsideButtons = hoveredObject == null || TransformUtility.IsParentOf( _view.transform.parent, hoveredObject.transform ) == false;

					if ( mousePressedOutsideButtons )
					{
						DoHide();
					}
				}
		}

		private void ConfirmInviteToPlayPress()
		{
			_invitePending = true;
			// The same signal instance is reused for every invite. Its username is whatever the
			// last TextEntryChanged stored, and it is still null if nothing was typed.
			_confirmInviteToPartySignal.SetUsername(_enteredUsername);
			_partyBubbleSignal.TargetedDispatch(_confirmInviteToPartySignal);
		}

		private void ShowError(string a_errorMsg)
		{
			_view.DisplayErrorMsg( a_errorMsg );
		}

		InvitePlayerToPartyGuiView _view;
		BubbleSignal<PartyGUIView> _partyBubbleSignal;
		InviteFriendRequestSignal _confirmInviteToPartySignal = new InviteFriendRequestSignal();
		SignalChain _inviteFriendSignalChain;
		string _enteredUsername;
		Robocraft.GUI.GenericComponentMessage _focusMessage;
		ShortCutMode _previousShortCutMode;
		bool _invitePending;

		public void RequestClose()
		{
			DoHide();
		}
	}
