using UnityEngine;

/// <summary>
/// Opens pages in the player's browser.
/// </summary>
internal sealed class PageNavigatorService
{
	public void OpenPage(string page)
	{
		Application.OpenURL(page);
	}
}
