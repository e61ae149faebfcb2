/// <summary>
/// What the save-control-settings request sends: the slot and its settings.
/// </summary>
internal sealed class SlotControlSettings
{
	public readonly uint slotId;
	public readonly ControlSettings settings;

	public SlotControlSettings(uint slotId, ControlSettings settings)
	{
		this.slotId = slotId;
		this.settings = settings;
	}
}
