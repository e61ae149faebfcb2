using System;

/// <summary>
/// The player's garage slots.
/// </summary>
internal sealed class GarageStore
{
	private Action<uint> _slotSelected = delegate { };

	/// <summary>
	/// Adds a listener told the id of each garage slot selected.
	/// </summary>
	public void adqh(Action<uint> listener)
	{
		_slotSelected += listener;
	}

	public void SelectGarageSlot(uint slotId)
	{
		_slotSelected(slotId);
	}
}
