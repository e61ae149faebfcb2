using System;
using ExitGames.Client.Photon;
using Svelto.ServiceLayer;

/// <summary>
/// A request to the game's Photon services: the host sends it through a RequestTracker, one at a
/// time. A reply or a failure ends it on the host; a failure is retried the given number of times
/// before the answer hears of it.
/// </summary>
internal abstract class PhotonRequest : IServiceRequest, IPhotonRequestHandler
{
	protected object _answer;
	protected readonly ServiceBehaviour _behaviour;
	private int _retries;
	private bool _sent;

	protected PhotonRequest(string errorTitle, string errorBody, int retries)
	{
		_behaviour = new ServiceBehaviour(errorTitle, errorBody, Execute);
		_retries = retries;
	}

	protected abstract byte GetOperationCode();

	/// <summary>
	/// The operation with no parameters of its own; the tracker adds its id.
	/// </summary>
	protected virtual OperationRequest CreateRequest()
	{
		return PhotonOperationHelper.CreateRequest(GetOperationCode());
	}

	protected virtual short GetPriority()
	{
		return 0;
	}

	protected virtual byte GetFlags()
	{
		return 0;
	}

	public virtual void Execute()
	{
		TaskHost.GetInstance().BeginRequest(new RequestTracker(this));
	}

	/// <summary>
	/// Ends the request on the host if it was sent; one that answered without sending leaves the
	/// host alone.
	/// </summary>
	protected void Complete()
	{
		if (_sent)
		{
			_sent = false;
			TaskHost.GetInstance().EndRequest();
		}
	}

	protected virtual void HandleResponse(OperationResponse response)
	{
	}

	protected virtual void HandleFailure(ServiceBehaviour behaviour)
	{
	}

	public void HandleException(Exception exception)
	{
		_behaviour.exceptionThrown = exception;
		Complete();
		if (_retries > 0)
		{
			_retries--;
			Execute();
		}
		else
		{
			Utility.Console.LogWarning(GetType().Name + ": " + exception.Message);
			// A request written without an error text of its own hands on the server's.
			HandleFailure(_behaviour.errorBody != null ? _behaviour : new ServiceBehaviour(_behaviour.errorTitle, exception.Message, Execute) { exceptionThrown = exception });
		}
	}

	bool IPhotonRequestHandler.IsConnectedToServer()
	{
		return true;
	}

	OperationRequest IPhotonRequestHandler.CreateRequest()
	{
		_sent = true;
		return CreateRequest();
	}

	void IPhotonRequestHandler.HandleResponse(OperationResponse response)
	{
		if (response.ReturnCode != 0)
		{
			HandleException(new Exception(response.DebugMessage));
			return;
		}
		Complete();
		HandleResponse(response);
	}

	void IPhotonRequestHandler.HandleConnectionResult(bool success, Exception exception)
	{
		if (!success)
		{
			HandleException(exception);
		}
	}
}
