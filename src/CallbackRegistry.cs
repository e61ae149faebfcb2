using System;
using Svelto.ServiceLayer;

/// <summary>
/// Shows the dialogs that errors and confirmations raise. No dialog view is built: a dialog is
/// written to the log, where there is no OK button to press.
/// </summary>
internal static class CallbackRegistry
{
	public static void ShowError(ServiceBehaviour behaviour, Action onOk)
	{
		ShowDialog(new ConfirmationDialog(behaviour.errorTitle, behaviour.errorBody), null, true);
	}

	public static void ShowDialog(ConfirmationDialog dialog, string error, bool modal)
	{
		Utility.Console.Log(dialog.title + ": " + dialog.body);
	}
}
