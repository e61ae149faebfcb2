using System;
using System.Collections.Generic;
using ExitGames.Client.Photon;

internal static class CubeTypeParser
{
	/// <summary>
	/// The server keys cube types by their id written in hexadecimal; a key that is not hex throws
	/// FormatException.
	/// </summary>
	public static Dictionary<CubeTypeID, CubeTypeInfo> Parse(Dictionary<string, Hashtable> data)
	{
		Dictionary<CubeTypeID, CubeTypeInfo> cubeTypes = new Dictionary<CubeTypeID, CubeTypeInfo>();
		foreach (KeyValuePair<string, Hashtable> entry in data)
		{
			cubeTypes.Add(new CubeTypeID(Convert.ToUInt32(entry.Key, 16)), new CubeTypeInfo(entry.Value));
		}
		return cubeTypes;
	}
}
