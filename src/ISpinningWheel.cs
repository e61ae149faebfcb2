/*
 * Spin force and deceleration, spinning and blur transforms, a renderer, and writable current and
 * normalized speeds.
 */
using UnityEngine;

internal interface ISpinningWheel
{
	float spinForce { get; }
	float spinDeceleration { get; }
	Transform spinningTransform { get; }
	Transform blurTransform { get; }
	Renderer GetRenderer();
	float currentSpinningSpeed { get; set; }
	float normalizedSpinningSpeed { get; set; }
}
