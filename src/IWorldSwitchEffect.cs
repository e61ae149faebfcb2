/*
 * Legacy component executed for a WorldSwitchMode, exposing its fade-in flag, priority and
 * duration.
 */
using Svelto.ES.Legacy;

interface IWorldSwitchEffect : IComponent
{  
    bool FadeIn { get;}
    int Priority { get;}
    float Duration { get; }
    void Execute(WorldSwitchMode mode);
}
