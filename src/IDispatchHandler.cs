/// <summary>
/// Handles a doe paired with an untyped object payload.
/// </summary>
internal interface IDispatchHandler
{

	void Handle(doe p0, object payload);

}
