using System;
using UnityEngine;

/// <summary>
/// The screen where the player types a code; it asks the player to confirm what the code grants.
/// </summary>
internal sealed class EnterCodeScreen : MonoBehaviour
{
	public string confirmText { get; private set; }

	private Action _onConfirm;

	public void Show()
	{
		gameObject.SetActive(true);
	}

	public void Hide()
	{
		gameObject.SetActive(false);
	}

	public bool IsActive()
	{
		return gameObject.activeSelf;
	}

	public void Confirm(Action onConfirm, string friendlyName)
	{
		_onConfirm = onConfirm;
		confirmText = friendlyName;
	}

	/// <summary>
	/// The confirmation's OK button.
	/// </summary>
	public void OnConfirmClicked()
	{
		confirmText = null;
		_onConfirm();
	}
}
