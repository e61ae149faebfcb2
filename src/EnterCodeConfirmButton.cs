using UnityEngine;

/// <summary>
/// The OK button of the enter-code screen's confirmation.
/// </summary>
internal sealed class EnterCodeConfirmButton : MonoBehaviour
{
	private void OnClick()
	{
		transform.parent.GetComponent<EnterCodeScreen>().OnConfirmClicked();
	}
}
