/*
 * Accepts uint and int values and adds or removes uint callbacks.
 */
using System;

interface IUintSink
{ 
	void SetUint(uint value);
	void AddOnUint( Action<uint> onUint );
	void RemoveOnUint( Action<uint> onUint );
	void SetInt( int value );
}
