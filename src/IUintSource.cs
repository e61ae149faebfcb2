/*
 * Supplies two uint counts and add and remove calls for uint count-change callbacks.
 */
using System;

interface IUintSource
{
    uint GetCountA();

    uint GetCountB();
    
    void AddOnCountChanged(Action<uint> onCountChanged);
    void RemoveOnCountChanged(Action<uint> onCountChanged);
}
