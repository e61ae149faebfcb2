/*
 * Relays transform changes to listeners. Subscribe and Unsubscribe run under the instance lock,
 * and Raise passes the previous and current transform to every subscribed listener.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

internal sealed class TransformChangeNotifier
{
    private Action<Transform, Transform> _onChanged;

    public TransformChangeNotifier()
    {
        // Starting with an empty delegate means Raise can invoke the field without a null check,
        // even after every listener has been removed.
        _onChanged = delegate { };
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void Subscribe(Action<Transform, Transform> listener)
    {
        _onChanged += listener;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void Unsubscribe(Action<Transform, Transform> listener)
    {
        _onChanged -= listener;
    }

    public void Raise(Transform previous, Transform current)
    {
        // Runs without the lock. Delegates are immutable, so this invokes whichever listener list
        // was stored when the field was read.
        _onChanged(previous, current);
    }
}
