/// <summary>
/// The item descriptor keys of a robot's weapon slots, in slot order; 0 is an empty slot.
/// </summary>
internal sealed class MachineLoadout
{
	private readonly int[] _keys;

	public MachineLoadout(params int[] keys)
	{
		_keys = keys;
	}

	public int GetItemDescriptorKeyByIndex(int index)
	{
		return index < _keys.Length ? _keys[index] : 0;
	}
}
