/*
 * Eight read-only effect GameObjects: start, trail, glowing center and end, each in an ally
 * variant and an enemy variant.
 */
using UnityEngine;

interface ITeleportEffects
{  
    GameObject teleportStartEffectAlly { get; }
    GameObject teleportTrailEffectAlly { get; }
    GameObject teleportGlowingCenterEffectAlly { get; }
    GameObject teleportEndEffectAlly { get; }

    GameObject teleportStartEffectEnemy { get; }
    GameObject teleportTrailEffectEnemy { get; }
    GameObject teleportGlowingCenterEffectEnemy { get; }
    GameObject teleportEndEffectEnemy { get; }
}
