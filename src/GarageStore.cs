using System;
using System.Collections.Generic;

/// <summary>
/// The player's garage: its slots, the slot in use with its robot's loadout, and the listeners
/// told when the garage changes.
/// </summary>
internal sealed class GarageStore : IMachine
{
	public uint slotLimit;

	private readonly List<PlayerSettingsData> _slots = new List<PlayerSettingsData>();
	private readonly Dictionary<uint, MachineLoadout> _loadouts = new Dictionary<uint, MachineLoadout>();
	private MachineLoadout _machine = new MachineLoadout();
	private uint _currentSlot;
	private Action<uint> _onGarageChanged = delegate { };

	public uint GetCurrentGarageSlot()
	{
		return _currentSlot;
	}

	public void SetCurrentGarageSlot(uint slot)
	{
		_currentSlot = slot;
	}

	public bool IsValidName(string name)
	{
		return !string.IsNullOrEmpty(name) && name.Trim().Length > 0;
	}

	public bool CanBuyGarageSlot()
	{
		return _slots.Count < slotLimit;
	}

	public void AddGarageSlot(PlayerSettingsData slot)
	{
		_slots.Add(slot);
	}

	public void UpdateSlotOrder()
	{
		_slots.Sort((a, b) => a.id.CompareTo(b.id));
	}

	public void SetLoadout(uint slot, MachineLoadout loadout)
	{
		_loadouts[slot] = loadout;
	}

	/// <summary>
	/// The robot in use becomes the current slot's; a slot with no loadout yet has an empty one.
	/// </summary>
	public void RefreshMachine()
	{
		if (!_loadouts.TryGetValue(_currentSlot, out _machine))
		{
			_machine = new MachineLoadout();
		}
	}

	/// <summary>
	/// The cube inventory of the robot in use is kept by the build mode, which is not part of
	/// the project, so there is nothing here to reload.
	/// </summary>
	public void RefreshCubes()
	{
	}

	public MachineLoadout CurrentProgress()
	{
		return _machine;
	}

	public void AddGarageChangedListener(Action<uint> listener)
	{
		_onGarageChanged += listener;
	}

	public void RaiseGarageChanged()
	{
		_onGarageChanged(_currentSlot);
	}
}
