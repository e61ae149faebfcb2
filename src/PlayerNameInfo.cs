/*
 * Name string with a validity flag and a HashSet of string tags.
 */
using System.Collections.Generic;

internal struct PlayerNameInfo
{
	public bool IsValid;
	public string Name;
	/// <summary>
	/// HashSet is a reference type, so copies of this struct share one tag set.
	/// </summary>
	public HashSet<string> Tags;
}
