// Stand-in for Svelto.ServiceLayer: requests to a service that answer through a callback, what
// the player is offered when one fails, and the factory that makes a request from its interface.
using System;
using System.Collections.Generic;

namespace Svelto.ServiceLayer
{
    public interface IServiceRequest
    {
        void Execute();
    }

    public interface IServiceRequest<TDependency> : IServiceRequest
    {
        void Inject(TDependency registerData);
    }

    public interface IAnswerOnComplete<TDelegate>
    {
        IServiceRequest SetAnswer(IServiceAnswer<TDelegate> serviceAnswer);
    }

    public interface IServiceAnswer<TDelegate>
    {
        Action<TDelegate> succeed { get; }
        Action<ServiceBehaviour> failed { get; }
    }

    public sealed class ServiceAnswer<TDelegate> : IServiceAnswer<TDelegate>
    {
        public ServiceAnswer(Action<TDelegate> succeed) : this(succeed, null)
        {
        }

        public ServiceAnswer(Action<TDelegate> succeed, Action<ServiceBehaviour> failed)
        {
            this.succeed = succeed;
            this.failed = failed;
        }

        public Action<TDelegate> succeed { get; private set; }
        public Action<ServiceBehaviour> failed { get; private set; }
    }

    /// <summary>An answer with no data: what to do when the request succeeds and when it fails.</summary>
    public sealed class ServiceAnswer
    {
        public ServiceAnswer(Action<ServiceBehaviour> failed) : this(null, failed)
        {
        }

        public ServiceAnswer(Action succeed, Action<ServiceBehaviour> failed)
        {
            this.succeed = succeed;
            this.failed = failed;
        }

        public Action succeed { get; private set; }
        public Action<ServiceBehaviour> failed { get; private set; }
    }

    /// <summary>
    /// What a failed request offers the player: the error, the main action (retry) and an
    /// alternative one with its button text.
    /// </summary>
    public sealed class ServiceBehaviour
    {
        public readonly string errorTitle;
        public readonly string errorBody;
        public int errorCode;
        public Exception exceptionThrown;

        public ServiceBehaviour(string errorTitle, string errorBody, Action mainBehaviour)
        {
            this.errorTitle = errorTitle;
            this.errorBody = errorBody;
            MainBehaviour = mainBehaviour;
        }

        public Action MainBehaviour { get; private set; }
        public Action Alternative { get; private set; }
        public string alternativeText { get; private set; }

        public void SetAlternativeBehaviour(Action alternative, string text)
        {
            Alternative = alternative;
            alternativeText = text;
        }
    }

    public interface IServiceRequestFactory
    {
        TRequest Create<TRequest>() where TRequest : IServiceRequest;
        TRequest Create<TRequest, TParameter>(TParameter parameter) where TRequest : IServiceRequest;
    }

    /// <summary>
    /// Makes a new request of the class related to the asked interface, handing it its parameter.
    /// </summary>
    public class ServiceRequestFactory : IServiceRequestFactory
    {
        private readonly Dictionary<Type, Func<IServiceRequest>> _relations = new Dictionary<Type, Func<IServiceRequest>>();

        public TRequest Create<TRequest>() where TRequest : IServiceRequest
        {
            return (TRequest)_relations[typeof(TRequest)]();
        }

        public TRequest Create<TRequest, TParameter>(TParameter parameter) where TRequest : IServiceRequest
        {
            TRequest request = Create<TRequest>();
            ((IServiceRequest<TParameter>)request).Inject(parameter);
            return request;
        }

        protected void AddRelation<TInterface, TClass>() where TInterface : IServiceRequest where TClass : TInterface, new()
        {
            _relations[typeof(TInterface)] = () => new TClass();
        }

        protected void AddRelation<TInterface, TClass, TParameter>() where TInterface : IServiceRequest where TClass : TInterface, IServiceRequest<TParameter>, new()
        {
            AddRelation<TInterface, TClass>();
        }
    }
}
