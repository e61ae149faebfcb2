/*
 * Exposes a root GameObject that can be both set and read.
 */
using UnityEngine;

interface IRootHolder
{
    GameObject root { set; get; }
}
