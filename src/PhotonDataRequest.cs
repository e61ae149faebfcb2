using ExitGames.Client.Photon;
using Svelto.ServiceLayer;

/// <summary>
/// A request to the game's Photon services: it sends what it was given in parameter 1 and reads
/// its answer from reply parameter 1.
/// </summary>
internal abstract class PhotonDataRequest<TAnswer> : PhotonAnswerRequest<TAnswer>
{
	private readonly byte _operationCode;
	private object _parameter;

	protected PhotonDataRequest(byte operationCode) : base(null, null, 0)
	{
		_operationCode = operationCode;
	}

	protected void SetParameter(object parameter)
	{
		_parameter = parameter;
	}

	public IServiceRequest SetAnswer(ServiceAnswer answer)
	{
		_answer = answer;
		return this;
	}

	protected override byte GetOperationCode()
	{
		return _operationCode;
	}

	protected override OperationRequest CreateRequest()
	{
		OperationRequest request = base.CreateRequest();
		request.Parameters[1] = _parameter;
		return request;
	}

	protected override TAnswer ParseResponse(OperationResponse response)
	{
		object answer;
		response.Parameters.TryGetValue(1, out answer);
		return (TAnswer)answer;
	}

	/// <summary>
	/// An answer with no data hears only that the request went through.
	/// </summary>
	protected override void HandleResponse(OperationResponse response)
	{
		base.HandleResponse(response);
		ServiceAnswer plain = _answer as ServiceAnswer;
		if (plain != null && plain.succeed != null)
		{
			plain.succeed();
		}
	}

	protected override void HandleFailure(ServiceBehaviour behaviour)
	{
		ServiceAnswer plain = _answer as ServiceAnswer;
		if (plain != null && plain.failed != null)
		{
			plain.failed(behaviour);
		}
		base.HandleFailure(behaviour);
	}
}

/// <summary>
/// A request that sends the one value it is given.
/// </summary>
internal abstract class PhotonDataRequest<TAnswer, TParameter> : PhotonDataRequest<TAnswer>, IServiceRequest<TParameter>
{
	protected PhotonDataRequest(byte operationCode) : base(operationCode)
	{
	}

	public void Inject(TParameter parameter)
	{
		SetParameter(parameter);
	}
}
