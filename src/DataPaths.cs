using System;
using System.Text;

internal static class DataPaths
{
	private static string _cachedPath = null;

	/// <summary>
	/// Builds the party data file path from the first four bytes of a SHA1 of the username, each
	/// appended as a decimal number.
	/// </summary>
	public static string BuildPartyDataFilePath()
	{
		System.Security.Cryptography.HashAlgorithm hash = new System.Security.Cryptography.SHA1CryptoServiceProvider();
		byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes(Authentication.User.Instance().Username);
		byte[] hashedBytes = hash.ComputeHash(inputBytes);
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < 4; i++)
		{
			sb.Append(hashedBytes[i]);
		}

		return string.Format("{0}/{1}.dat", GetDataPath(), "PartyData" + sb.ToString() + "Date");
	}

	public static string GetDataPath()
	{
		if (_cachedPath == null)
		{
			_cachedPath = UnityEngine.Application.dataPath + "/../CachedData/Party";
		}
		return _cachedPath;
	}

	/// <summary>
	/// Keeps only the last path segment; the slash is kept, so "a/b.dat" gives the data path plus
	/// "/b.dat", and a name with no slash gets one.
	/// </summary>
	public static string ResolvePath(string a_url)
	{
		int dirSeparatorIndex = a_url.LastIndexOf('/');
		string relativeFilename = string.Empty;

		if (dirSeparatorIndex == -1)
		{
			relativeFilename = GetDataPath() + "/" + a_url;
		}
		else
		{
			relativeFilename = GetDataPath() + a_url.Substring(dirSeparatorIndex, a_url.Length - dirSeparatorIndex);
		}

		return relativeFilename;
	}
}
