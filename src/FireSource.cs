/*
 * Exposes a get/set vector and a Svelto int dispatcher typed on this interface.
 */
using Svelto.ECS.Legacy;
using UnityEngine;

interface FireSource
{
    Vector3 GetVector();
    void SetVector(Vector3 value);
    Dispatcher<FireSource, int> GetDispatcher();
}
