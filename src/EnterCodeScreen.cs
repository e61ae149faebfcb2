using System;
using UnityEngine;

/// <summary>
/// The screen where the player types a code; it asks the player to confirm what the code grants.
/// </summary>
internal sealed class EnterCodeScreen : MonoBehaviour
{
	public string confirmText { get; private set; }

	private Action _onConfirm = delegate { };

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
	/// The confirmation's OK button; the confirmed action runs once.
	/// </summary>
	public void OnConfirmClicked()
	{
		Action onConfirm = _onConfirm;
		_onConfirm = delegate { };
		confirmText = null;
		onConfirm();
	}
}
