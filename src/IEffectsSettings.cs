/*
 * A settable effects-scripts switch and a read-only camera stun sound object.
 */
using UnityEngine;

interface IEffectsSettings
{
    bool enableEffectsScripts { get; set; }

    GameObject cameraStunSoundObject { get; }
} 
