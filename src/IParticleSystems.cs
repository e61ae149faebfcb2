/*
 * A read-only segment particle system and an array of capture particle systems.
 */
using UnityEngine;

interface IParticleSystems
{
    ParticleSystem segmentParticleSystem { get; }
    ParticleSystem[] captureParticleSystem { get; }
}
