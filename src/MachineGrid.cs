/*
 * Keeps a machine's blocks in a dictionary keyed by Byte3 grid position, and tells listeners when
 * cells are filled or emptied. Int3 lookups pass IsCellValid first, so coordinates outside 0 to
 * 255 give null instead of wrapping into another cell. Selection and highlight sets hold blocks
 * apart from the cell map, and bounds come from the occupied cells' centres.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The cells of one machine, one unit a cell: each occupied cell holds its block and the block's
/// object.
/// </summary>
internal sealed class MachineGrid : IMachineGridView
{
	private readonly Dictionary<Byte3, MachineCell> _cells = new Dictionary<Byte3, MachineCell>();
	private readonly HashSet<BlockInfo> _selectedCells = new HashSet<BlockInfo>();
	private readonly HashSet<BlockInfo> _highlightedCells = new HashSet<BlockInfo>();
	private readonly MachineModel _model = new MachineModel();
	/// <summary>
	/// Starting from an empty delegate lets the add and replace paths invoke listeners without a
	/// null check, even after every listener is removed.
	/// </summary>
	private Action<Byte3, MachineCell> _onCellAdded = delegate { };
	private Action<Byte3, MachineCell> _onCellRemoved = delegate { };
	private Byte3 _selectedCell;
	private Byte3 _lastCell;

	public void AddCellAddedListener(Action<Byte3, MachineCell> listener)
	{
		_onCellAdded += listener;
	}

	public void RemoveCellAddedListener(Action<Byte3, MachineCell> listener)
	{
		_onCellAdded -= listener;
	}

	public void AddCellRemovedListener(Action<Byte3, MachineCell> listener)
	{
		_onCellRemoved += listener;
	}

	public void RemoveCellRemovedListener(Action<Byte3, MachineCell> listener)
	{
		_onCellRemoved -= listener;
	}

	public GameObject GetCellObject(Int3 position)
	{
		// The check must come first because ToByte3 casts unchecked: -1 would become 255 and 256
		// would become 0, reading an unrelated cell.
		return IsCellValid(position) ? GetCellObject(ToByte3(position)) : null;
	}

	public GameObject GetCellObject(Byte3 position)
	{
		MachineCell cell = GetCell(position);
		return cell == null ? null : cell.cellObject;
	}

	public MachineCell GetCell(Int3 position)
	{
		return IsCellValid(position) ? GetCell(ToByte3(position)) : null;
	}

	public MachineCell GetCell(Byte3 position)
	{
		MachineCell cell;
		_cells.TryGetValue(position, out cell);
		return cell;
	}

	/// <summary>
	/// Fills an empty cell and tells the listeners.
	/// </summary>
	public void AddCellObject(Byte3 position, BlockInfo block, GameObject cellObject)
	{
		// An occupied cell is overwritten here with no removed notification; ReplaceCellObject is
		// the path that reports the old cell.
		SetCellObject(position, block, cellObject);
		_lastCell = position;
		_onCellAdded(position, _cells[position]);
	}

	/// <summary>
	/// Puts the block and its object in the cell, telling no one.
	/// </summary>
	public void SetCellObject(Byte3 position, BlockInfo block, GameObject cellObject)
	{
		MachineCell cell = new MachineCell();
		cell.block = block;
		cell.cellObject = cellObject;
		_cells[position] = cell;
	}

	/// <summary>
	/// Empties the cell, telling the listeners, then fills it anew.
	/// </summary>
	public void ReplaceCellObject(Byte3 position, BlockInfo block, GameObject cellObject)
	{
		MachineCell old = GetCell(position);
		if (old != null)
		{
			_cells.Remove(position);
			// The old cell leaves the map before the removed listeners run, so they see the grid
			// without it.
			_onCellRemoved(position, old);
		}
		AddCellObject(position, block, cellObject);
	}

	public bool IsCellOccupied(Int3 position)
	{
		return GetCell(position) != null;
	}

	public bool IsCellOccupied(Byte3 position)
	{
		return _cells.ContainsKey(position);
	}

	public bool IsCellValid(Int3 position)
	{
		return IsByte(position.x) && IsByte(position.y) && IsByte(position.z);
	}

	public bool IsCellValid(Byte3 position)
	{
		return true;
	}

	/// <summary>
	/// The cell in front of the face that the ray hit.
	/// </summary>
	public Int3 RaycastToCell(RaycastHit hit, int layer)
	{
		// Stepping half a cell along the normal moves off the hit face into the neighbouring cell:
		// a hit at (2.0, 1.3, 0.7) with normal (1, 0, 0) gives (2.5, 1.3, 0.7), floored to (2, 1,
		// 0).
		Vector3 cell = hit.point + hit.normal * 0.5f;
		return new Int3((int)Math.Floor(cell.x), (int)Math.Floor(cell.y), (int)Math.Floor(cell.z));
	}

	/// <summary>
	/// Shows or hides the objects of every cell.
	/// </summary>
	public void SetGridVisible(bool visible)
	{
		foreach (MachineCell cell in _cells.Values)
		{
			cell.cellObject.SetActive(visible);
		}
	}

	public Byte3 GetSelectedCell()
	{
		return _selectedCell;
	}

	public HashSet<BlockInfo> GetSelectedCells()
	{
		return _selectedCells;
	}

	public HashSet<BlockInfo> GetHighlightedCells()
	{
		return _highlightedCells;
	}

	public HashSet<BlockInfo> GetOccupiedCells()
	{
		// A new set on each call, in which a block that fills several cells appears once.
		HashSet<BlockInfo> blocks = new HashSet<BlockInfo>();
		foreach (MachineCell cell in _cells.Values)
		{
			blocks.Add(cell.block);
		}
		return blocks;
	}

	public void HighlightCell(BlockInfo block)
	{
		_highlightedCells.Add(block);
	}

	public void UnhighlightCell(BlockInfo block)
	{
		_highlightedCells.Remove(block);
	}

	public int GetCellCount()
	{
		return _cells.Count;
	}

	/// <summary>
	/// The objects of the cell and, when asked, of the six cells beside it; hidden objects only when
	/// asked.
	/// </summary>
	public List<GameObject> GetCellObjects(Byte3 position, bool includeNeighbours, bool includeHidden)
	{
		// Widening to Int3 makes neighbours at -1 or 256 fail IsCellValid and be skipped, instead
		// of wrapping round the byte range.
		List<Int3> cells = new List<Int3> { new Int3(position.x, position.y, position.z) };
		if (includeNeighbours)
		{
			cells.Add(new Int3(position.x + 1, position.y, position.z));
			cells.Add(new Int3(position.x - 1, position.y, position.z));
			cells.Add(new Int3(position.x, position.y + 1, position.z));
			cells.Add(new Int3(position.x, position.y - 1, position.z));
			cells.Add(new Int3(position.x, position.y, position.z + 1));
			cells.Add(new Int3(position.x, position.y, position.z - 1));
		}
		List<GameObject> objects = new List<GameObject>();
		foreach (Int3 cell in cells)
		{
			GameObject cellObject = GetCellObject(cell);
			// activeSelf reads the object's own flag, so an object hidden only by an inactive
			// parent still counts as shown.
			if (cellObject != null && (includeHidden || cellObject.activeSelf))
			{
				objects.Add(cellObject);
			}
		}
		return objects;
	}

	public MachineModel GetMachineModel()
	{
		return _model;
	}

	public void SelectCell(Byte3 position)
	{
		// The position is kept even for an empty cell, but only an occupied cell's block joins the
		// selected set; nothing here removes blocks from it.
		_selectedCell = position;
		MachineCell cell = GetCell(position);
		if (cell != null)
		{
			_selectedCells.Add(cell.block);
		}
	}

	public Byte3 GetLastCell()
	{
		return _lastCell;
	}

	/// <summary>
	/// Hands over the box around the occupied cells on the next frame.
	/// </summary>
	public IEnumerator CalculateBounds(Action<Bounds> onComplete)
	{
		// Run as a Unity coroutine, this waits one frame, so cells added meanwhile are counted.
		yield return null;
		onComplete(GetBounds());
	}

	public Vector3 GetModelCenter(MachineModel model)
	{
		return GetBounds().center;
	}

	private Bounds GetBounds()
	{
		Bounds bounds = new Bounds();
		bool first = true;
		foreach (Byte3 position in _cells.Keys)
		{
			Vector3 cellCentre = new Vector3(position.x + 0.5f, position.y + 0.5f, position.z + 0.5f);
			if (first)
			{
				// Seeding with the first centre and zero size keeps the origin out of the box;
				// with no cells the default zero Bounds is returned. Cells (0,0,0) and (2,0,0)
				// give centre (1.5, 0.5, 0.5) and size (2, 0, 0).
				bounds = new Bounds(cellCentre, Vector3.zero);
				first = false;
			}
			bounds.Encapsulate(cellCentre);
		}
		return bounds;
	}

	private static bool IsByte(int value)
	{
		return value >= byte.MinValue && value <= byte.MaxValue;
	}

	private static Byte3 ToByte3(Int3 position)
	{
		return new Byte3((byte)position.x, (byte)position.y, (byte)position.z);
	}
}
