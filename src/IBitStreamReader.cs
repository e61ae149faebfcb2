/*
 * Consumes data from a Unity BitStream handed to its single Read method.
 */
using UnityEngine;

internal interface IBitStreamReader
{
	void Read(BitStream stream);
}
