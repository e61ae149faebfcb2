/*
 * Returns left, right and center Transforms.
 */
using UnityEngine;
internal interface ITransformRefs
{

	Transform GetLeftTransform();

	Transform GetRightTransform();

	Transform GetCenterTransform();

}
