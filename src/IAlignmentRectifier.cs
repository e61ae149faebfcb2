/*
 * Component contract with paired callbacks for the start and end of alignment rectification.
 */
using Svelto.ES.Legacy;

internal interface IAlignmentRectifier : IComponent
{
	void AlignmentRectifierStarted();
	void AlignmentRectifierEnded();
}
