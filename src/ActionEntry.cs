using System.Collections.Generic;
using Rewired;

/// <summary>
/// One row of the key-binding screen: an action, one pole of it, and what it is bound to on one
/// controller's map.
/// </summary>
internal sealed class ActionEntry
{
	public readonly int actionId;
	public readonly string descriptiveName;
	public readonly Pole pole;
	public readonly IEnumerable<ActionElementMap> elementMaps;
	public readonly ControllerMap map;
	public readonly InputActionType type;
	public readonly bool isEditable;

	public ActionEntry(int actionId, string descriptiveName, Pole pole, IEnumerable<ActionElementMap> elementMaps, ControllerMap map, InputActionType type, bool isEditable)
	{
		this.actionId = actionId;
		this.descriptiveName = descriptiveName;
		this.pole = pole;
		this.elementMaps = elementMaps;
		this.map = map;
		this.type = type;
		this.isEditable = isEditable;
	}
}
