using Svelto.ECS.Legacy;

/// <summary>
/// Which way a lift part pushes: whether it points the negative way, and the dispatcher that tells
/// of a change with the part's node id.
/// </summary>
internal interface DirectionSource
{
	bool isNegative();

	Dispatcher<DirectionSource, int> thrusterValueChanged { get; }
}
