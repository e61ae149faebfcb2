using System.Collections.Generic;

/// <summary>
/// The entries of the key-binding screen, numbered in the order they are added.
/// </summary>
internal struct ActionMapSet
{
	public Dictionary<int, ActionEntry> Entries;
}
