/*
 * Stores eight values given to the constructor. The setters are private, so only the constructor
 * assigns fields. GetIndexByKey returns the stored dictionary instance itself, so changes made
 * through it are visible to every holder of the snapshot.
 */
using System.Collections.Generic;

internal sealed class ServerConfigSnapshot
{
	/// <summary>
	/// Nothing is validated: null title or dictionary, and any start, end or max values, are stored
	/// as given. Locked is set before maxCount, unlike the parameter order, but each setter only
	/// assigns its own field.
	/// </summary>
	public ServerConfigSnapshot(string title, bool active, uint sourceId, Dictionary<ItemKey, int> indexByKey, int startIndex, int endIndex, int maxCount, bool locked)
	{
		SetTitle( title);
		SetActive( active);
		SetSourceId( sourceId);
		SetIndexByKey( indexByKey);
		SetStartIndex( startIndex);
		SetEndIndex( endIndex);
		SetLocked( locked);
		SetMaxCount( maxCount);
	}

	public string GetTitle()
	{
		return title;
	}

	private void SetTitle(string title)
	{
		this.title = title;
	}

	public bool IsActive()
	{
		return active;
	}

	private void SetActive(bool active)
	{
		this.active = active;
	}

	public uint GetSourceId()
	{
		return sourceId;
	}

	private void SetSourceId(uint sourceId)
	{
		this.sourceId = sourceId;
	}

	public int GetStartIndex()
	{
		return startIndex;
	}

	private void SetStartIndex(int startIndex)
	{
		this.startIndex = startIndex;
	}

	public int GetEndIndex()
	{
		return endIndex;
	}

	private void SetEndIndex(int endIndex)
	{
		this.endIndex = endIndex;
	}

	public Dictionary<ItemKey, int> GetIndexByKey()
	{
		return indexByKey;
	}

	private void SetIndexByKey(Dictionary<ItemKey, int> indexByKey)
	{
		this.indexByKey = indexByKey;
	}

	public bool IsLocked()
	{
		return locked;
	}

	private void SetLocked(bool locked)
	{
		this.locked = locked;
	}

	public int GetMaxCount()
	{
		return maxCount;
	}

	private void SetMaxCount(int maxCount)
	{
		this.maxCount = maxCount;
	}

	private string title;

	private bool active;

	private uint sourceId;

	private int startIndex;

	private int endIndex;

	private Dictionary<ItemKey, int> indexByKey;

	private bool locked;

	private int maxCount;
}
