/// <summary>
/// Receives notification arguments and button presses identified by a ButtonType.
/// </summary>
internal interface IButtonHandler
{
	void OnNotification( NotificationArgs p_args );
	void OnButtonPressed( ButtonType p_buttonType );
}
