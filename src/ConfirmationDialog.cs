using System;

/// <summary>
/// A dialog that tells the player something and waits for OK; one with two buttons offers a
/// confirming action and an alternative one.
/// </summary>
internal sealed class ConfirmationDialog
{
	public readonly string title;
	public readonly string body;
	public readonly string confirmText;
	public readonly string alternativeText;
	public readonly Action onConfirm;
	public readonly Action onAlternative;

	public ConfirmationDialog(string title, string body)
	{
		this.title = title;
		this.body = body;
	}

	public ConfirmationDialog(string title, string body, string confirmText, Action onConfirm) : this(title, body)
	{
		this.confirmText = confirmText;
		this.onConfirm = onConfirm;
	}

	public ConfirmationDialog(string title, string body, string confirmText, string alternativeText, Action onConfirm, Action onAlternative) : this(title, body)
	{
		this.confirmText = confirmText;
		this.alternativeText = alternativeText;
		this.onConfirm = onConfirm;
		this.onAlternative = onAlternative;
	}
}
