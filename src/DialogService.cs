using System.Collections.Generic;

/// <summary>
/// The loading dialog: it stays up while any key that showed it has not hidden it.
/// </summary>
internal sealed class DialogService
{
	private readonly Dictionary<string, string> _shown = new Dictionary<string, string>();

	public void ShowLoading(string key, bool showProgress)
	{
		ShowLoading(key, key, showProgress);
	}

	public void ShowLoading(string key, string text, bool showProgress)
	{
		_shown[key] = text;
	}

	public void HideLoading(string key)
	{
		_shown.Remove(key);
	}
}
