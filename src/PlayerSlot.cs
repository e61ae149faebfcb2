/// <summary>
/// Holds a slot's mode byte, level and owner behind plain getters and setters. It does no
/// validation and sends no change notification, so any value is accepted.
/// </summary>
internal sealed class PlayerSlot
{
	private byte mode;
	private int level;
	private SlotOwner owner;
	public PlayerSlot()
	{
	}
	public byte GetMode()
	{
		return this.mode;
	}
	public void SetMode(byte mode)
	{
		this.mode = mode;
	}
	public int GetLevel()
	{
		return this.level;
	}
	public void SetLevel(int level)
	{
		this.level = level;
	}
	public SlotOwner GetOwner()
	{
		return this.owner;
	}
	public void SetOwner(SlotOwner owner)
	{
		this.owner = owner;
	}
}
