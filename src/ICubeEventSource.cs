/*
 * Holds four cube values: a type, a state, a byte and an int. Each value has a setter taking the
 * wanted value and a getter. Each also has add and remove calls for a change callback that takes
 * that value's type.
 */
using System;

interface ICubeEventSource
{
    void AddOnCubeTypeChanged(Action<CubeTypeID> action);
    void RemoveOnCubeTypeChanged(Action<CubeTypeID> action);
    void AddOnStateChanged(Action<CubeState> action);
    void RemoveOnStateChanged(Action<CubeState> action);
    void AddOnByteChanged(Action<byte> action);
    void RemoveOnByteChanged(Action<byte> action);
    void AddOnIntChanged(Action<int> action);
    void RemoveOnIntChanged(Action<int> action);
    void SetCubeType(CubeTypeID wantedValue);
    CubeTypeID GetCubeType();
    void SetInt(int wantedValue);
    int GetInt();
    void SetByte(byte wantedValue);
    byte GetByte();
    void SetState(CubeState wantedValue);
    CubeState GetState();
}
