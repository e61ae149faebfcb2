/*
 * Holds entries in a dictionary whose keys ignore case. Loaded data replaces the dictionary, and
 * lookups by a missing key throw.
 */
using System;
using System.Collections.Generic;
using Svelto.DataStructures;

/// <summary>
/// Stores entries looked up by key, ignoring case.
/// </summary>
abstract class KeyedEntryStore
{
    /// <summary>
    /// Replaced, not cleared, in OnDataLoaded. A dictionary or values collection handed out earlier
    /// keeps pointing at the old one.
    /// </summary>
    protected Dictionary<string, EntryData> entries = new Dictionary<string, EntryData>(StringComparer.OrdinalIgnoreCase);

    protected KeyedEntryStore()
    {
    }

    public ICollection<EntryData> GetValues()
    {
        Utility.Console.Log(StringTable2.GetString(302677377));
        // Returns the live values collection. GetList returns a snapshot copy instead.
        return entries.Values;
    }

    public Dictionary<string, EntryData> GetDictionary()
    {
        return entries;
    }

    public List<EntryData> GetList()
    {
        return new List<EntryData>(entries.Values);
    }

    public uint GetUnsignedValue(string key)
    {
        return (uint)GetEntry(key).value;
    }

    public int GetValue(string key)
    {
        return GetEntry(key).GetIntValue();
    }

    protected virtual void OnDataLoaded(ReadOnlyDictionary<string, EntryData> data)
    {
        if (data.isInitialized)
        {
            // Copying with the comparer again keeps lookups case-insensitive whatever comparer the
            // source used. When the data is not initialized, the old entries stay.
            entries = new Dictionary<string, EntryData>(data, StringComparer.OrdinalIgnoreCase);
        }
    }

    protected EntryData GetEntry(string key)
    {
        EntryData entry;
        if (entries.TryGetValue(key, out entry))
        {
            return entry;
        }
        // The message is a looked-up string followed by the missing key. For key "Speed" the
        // message ends in "Speed".
        throw new Exception(StringTable2.GetString(302677416) + key);
    }
}
