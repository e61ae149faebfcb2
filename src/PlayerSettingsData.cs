/*
 * Plain settings record. Each constructor gives it a fresh slot identifier, and controls start as
 * a new instance. Categories and bindings start null until a caller assigns them.
 */
using System.Collections.Generic;
using Svelto.DataStructures;

sealed class PlayerSettingsData
{
    public uint id;
    public string name;
    public uint cost;
    public bool isLocked;
    public uint level;
    public FasterList<MovementCategory> categories;
    public uint slot;
    public UniqueSlotIdentifier slotId;
    public uint priority;
    public Dictionary<uint, uint> bindings;
    public bool isEnabled;
    public ControlSettings controls = new ControlSettings();

    public PlayerSettingsData()
    {
        slotId = new UniqueSlotIdentifier();
    }

    public PlayerSettingsData(uint id)
    {
        this.id = id;
        slotId = new UniqueSlotIdentifier();
    }
}
