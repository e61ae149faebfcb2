using System;
using Svelto.ServiceLayer;
using UnityEngine;

/// <summary>
/// Shows the dialogs that errors and confirmations raise: each is written to the log and built as
/// its view, the title, the body and the OK button, whose click closes it and runs its confirming
/// action.
/// </summary>
internal static class CallbackRegistry
{
	public static void ShowError(ServiceBehaviour behaviour, Action onOk)
	{
		ShowDialog(new ConfirmationDialog(behaviour.errorTitle, behaviour.errorBody, null, onOk), null, true);
	}

	public static void ShowDialog(ConfirmationDialog dialog, string error, bool modal)
	{
		Utility.Console.Log(dialog.title + ": " + dialog.body);
		GameObject view = new GameObject("ConfirmationDialog");
		UILabel title = new GameObject("Title").AddComponent<UILabel>();
		title.text = dialog.title;
		title.transform.SetParent(view.transform);
		UILabel body = new GameObject("Body").AddComponent<UILabel>();
		body.text = dialog.body;
		body.transform.SetParent(view.transform);
		UIButton ok = new GameObject("OK").AddComponent<UIButton>();
		ok.gameObject.AddComponent<UILabel>().text = dialog.confirmText;
		ok.transform.SetParent(view.transform);
		EventDelegate.Add(ok.onClick, () =>
		{
			UnityEngine.Object.Destroy(view);
			if (dialog.onConfirm != null)
			{
				dialog.onConfirm();
			}
		});
	}
}
