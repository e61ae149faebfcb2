/*
 * A settable float and two settable ints, plus read access to an array of particle systems.
 */
using UnityEngine;

interface IParticleEmitterControl
{
    float GetFloatValue();
    void SetFloatValue(float value);
    int GetIntValueA();
    void SetIntValueA(int value);
    int GetIntValueB();
    void SetIntValueB(int value);

    ParticleSystem[] GetParticleSystems();
}
