/*
 * Exposes a read-only RotorGraphics instance from the movement rotors namespace.
 */
using Simulation.Hardware.Movement.Rotors;

interface IRotorGraphicsSource
{
    RotorGraphics rotorGraphics { get; }
}
