/*
 * Supplies an array of particle systems and a separate bool array.
 */
using UnityEngine;

interface IParticleAndFlagSource
{
    ParticleSystem[] GetParticleSystems();

    bool[] GetFlags();
}
