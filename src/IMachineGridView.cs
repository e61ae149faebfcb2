/*
 * Grid view of machine cells addressed by Byte3 or Int3 positions. Callers subscribe to cell added
 * and removed notices, query or place cell GameObjects, and track selection, highlighting and
 * occupancy through BlockInfo sets. Most lookups come as Int3 and Byte3 overloads. Bounds are
 * computed by an IEnumerator that reports through a callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

internal interface IMachineGridView
{
	/// <summary>
	/// Listeners receive the Byte3 position and the MachineCell; each Add method has a matching
	/// Remove taking the same delegate type.
	/// </summary>
	void AddCellAddedListener(Action<Byte3, MachineCell> listener);
	void RemoveCellAddedListener(Action<Byte3, MachineCell> listener);
	void AddCellRemovedListener(Action<Byte3, MachineCell> listener);
	void RemoveCellRemovedListener(Action<Byte3, MachineCell> listener);
	GameObject GetCellObject(Int3 position);
	GameObject GetCellObject(Byte3 position);
	MachineCell GetCell(Int3 position);
	MachineCell GetCell(Byte3 position);
	/// <summary>
	/// AddCellObject, SetCellObject and ReplaceCellObject share one signature: a Byte3 position, a
	/// BlockInfo and a GameObject.
	/// </summary>
	void AddCellObject(Byte3 position, BlockInfo block, GameObject cellObject);
	void SetCellObject(Byte3 position, BlockInfo block, GameObject cellObject);
	bool IsCellOccupied(Int3 position);
	bool IsCellOccupied(Byte3 position);
	bool IsCellValid(Int3 position);
	bool IsCellValid(Byte3 position);
	/// <summary>
	/// Takes a RaycastHit and an int layer and yields an Int3 cell position.
	/// </summary>
	Int3 RaycastToCell(RaycastHit hit, int layer);
	void SetGridVisible(bool visible);
	Byte3 GetSelectedCell();
	HashSet<BlockInfo> GetSelectedCells();
	HashSet<BlockInfo> GetHighlightedCells();
	/// <summary>
	/// The blocks of every occupied cell.
	/// </summary>
	HashSet<BlockInfo> GetOccupiedCells();
	void HighlightCell(BlockInfo block);
	void UnhighlightCell(BlockInfo block);
	int GetCellCount();
	/// <summary>
	/// The two bool flags widen the result to neighbouring and hidden objects around the given
	/// position.
	/// </summary>
	List<GameObject> GetCellObjects(Byte3 position, bool includeNeighbours, bool includeHidden);
	MachineModel GetMachineModel();
	void SelectCell(Byte3 position);
	void ReplaceCellObject(Byte3 position, BlockInfo block, GameObject cellObject);
	Byte3 GetLastCell();
	/// <summary>
	/// Runs as an enumerator, so the Bounds reach the caller only through onComplete.
	/// </summary>
	IEnumerator CalculateBounds(Action<Bounds> onComplete);
	Vector3 GetModelCenter(MachineModel model);
}
