/*
 * Saves a garage slot's control settings with operation 123, sending the slot id, control type and
 * vertical strafing as parameters 1 to 3; the answer is the settings that were sent, not anything
 * read from the reply.
 */
using ExitGames.Client.Photon;

/// <summary>
/// Saves a garage slot's control settings (parameters 1 to 3) and answers with the settings sent.
/// </summary>
internal sealed class SaveControlSettingsRequestImplementation : PhotonAnswerRequest<ControlSettings>, SaveControlSettingsRequest
{
	private SlotControlSettings _settings;

	public SaveControlSettingsRequestImplementation() : base(null, null, 3)
	{
	}

	public void Inject(SlotControlSettings settings)
	{
		_settings = settings;
	}

	protected override byte GetOperationCode()
	{
		return 123;
	}

	protected override OperationRequest CreateRequest()
	{
		OperationRequest request = base.CreateRequest();
		// Inject must be called before sending, or _settings is still null here.
		request.Parameters[1] = _settings.slotId;
		// The control type is sent as its numeric enum value.
		request.Parameters[2] = (int)_settings.settings.controlType;
		request.Parameters[3] = _settings.settings.verticalStrafing;
		return request;
	}

	protected override ControlSettings ParseResponse(OperationResponse response)
	{
		return _settings.settings;
	}
}
