/// <summary>
/// Plain holder for a slot's mode, level and owner, with no validation.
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
	public void SetMode(byte a)
	{
		this.mode = a;
	}
	public int GetLevel()
	{
		return this.level;
	}
	public void SetLevel(int a)
	{
		this.level = a;
	}
	public SlotOwner GetOwner()
	{
		return this.owner;
	}
	public void SetOwner(SlotOwner a)
	{
		this.owner = a;
	}
}
