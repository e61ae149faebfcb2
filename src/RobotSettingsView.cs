/*
 * Fills and reads the robot settings menu's control-type drop-down and vertical-strafing checkbox,
 * and shows or hides the whole menu by activating its game object.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The robot settings menu: the control-type drop-down and the vertical-strafing checkbox.
/// </summary>
internal sealed class RobotSettingsView : MonoBehaviour
{
	public UIPopupList controlTypeList;
	public UIToggle verticalStrafingToggle;

	public string controlTypeSelection
	{
		get { return controlTypeList.value; }
	}

	public bool verticalStrafingSelection
	{
		get { return verticalStrafingToggle.value; }
	}

	public void InitialiseControlDropDownSettings(List<string> options, ControlType selected)
	{
		controlTypeList.items = options;
		// Picks the option at the control type's numeric value, so options must follow
		// ControlType's order; a value past the list's end throws.
		controlTypeList.value = options[(int)selected];
	}

	public void InitialiseVerticalStrafingCheckbox(bool ticked)
	{
		verticalStrafingToggle.value = ticked;
	}

	public void ShowSettingsMenu(ControlSettings settings)
	{
		gameObject.SetActive(true);
	}

	public void HideSettingsMenu()
	{
		gameObject.SetActive(false);
	}
}
