using Svelto.ServiceLayer;

/// <summary>
/// Asks the service for its time, in seconds since 1970; the flag tells whether it marks the
/// connection's start.
/// </summary>
internal interface GetServerTimeUnixTimestampRequest : IServiceRequest<bool>, IAnswerOnComplete<long>
{
}

internal sealed class GetServerTimeUnixTimestampRequestImplementation : PhotonDataRequest<long, bool>, GetServerTimeUnixTimestampRequest
{
	public GetServerTimeUnixTimestampRequestImplementation() : base(149)
	{
	}
}
