/*
 * Writes data into a Unity BitStream handed to its single Write method.
 */
using UnityEngine;

internal interface IBitStreamWriter
{
	void Write(BitStream stream);
}
