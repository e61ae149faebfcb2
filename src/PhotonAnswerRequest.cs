/// <summary>
/// Turns a Photon operation response into a typed result for a caller-supplied answer.
/// HandleResponse runs the subclass's ParseResponse, marks the request complete, then hands the
/// result to the answer's succeed callback, while HandleFailure forwards the failure behaviour to
/// its failed callback.
/// </summary>
abstract class PhotonAnswerRequest<T> : PhotonRequest, Svelto.ServiceLayer.IAnswerOnComplete<T>
{
    protected abstract T ParseResponse(ExitGames.Client.Photon.OperationResponse response);
    public PhotonAnswerRequest(string name, string path, int code) : base(name, path, code)
	{
    }
    public Svelto.ServiceLayer.IServiceAnswer<T> GetAnswer()
	{
        // Yields null when no answer is stored or the stored one is not an IServiceAnswer<T>.
        return _answer as Svelto.ServiceLayer.IServiceAnswer<T>;
    }
    public Svelto.ServiceLayer.IServiceRequest SetAnswer(Svelto.ServiceLayer.IServiceAnswer<T> answer)
	{
        _answer = answer;
        return this;
    }
    protected override void HandleResponse(ExitGames.Client.Photon.OperationResponse response)
	{
        T result;
        result = default(T);
        try {
            result = ParseResponse(response);
            Complete();
        }
        catch (System.Exception exception) {
            // If parsing or Complete throws, the exception goes to HandleException and no callback
            // runs.
            HandleException(exception);
            return;
        }
        if (GetAnswer() != null && GetAnswer().succeed != null) {
            GetAnswer().succeed(result);
        }
    }
    protected override void HandleFailure(Svelto.ServiceLayer.ServiceBehaviour behaviour)
	{
        if (GetAnswer() != null && GetAnswer().failed != null) {
            GetAnswer().failed(behaviour);
        }
    }
}
