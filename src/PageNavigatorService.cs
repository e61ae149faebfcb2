using UnityEngine;

/// <summary>
/// Opens pages in the player's browser.
/// </summary>
internal sealed class PageNavigatorService
{
	public void fwe(string page)
	{
		Application.OpenURL(page);
	}
}
