/*
 * Entity node that groups a view's renderer, animator, collider, audio, effects, health, selector,
 * label, motor and tracker parts as public fields.
 */
using Svelto.ECS;

internal sealed class ViewNode : NodeWithID
{
    public ViewRendererPart ViewRenderer;
    public DirectionSource ViewAnimator;
    public ViewColliderPart ViewCollider;
    public ViewAudioPart ViewAudio;
    public ViewEffectsPart ViewEffects;
    public ISpinningWheel ViewHealth;
    public ViewSelectorPart ViewSelector;
    public ViewLabelPart ViewLabel;
    public ViewMotorPart ViewMotor;
    public ViewTrackerPart ViewTracker;
}
