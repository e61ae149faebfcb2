using Svelto.Context;
using Svelto.IoC;
using Svelto.ServiceLayer;

internal sealed class ServiceInitializer : IWaitForFrameworkDestruction, IWaitForFrameworkInitialization
{
    [Inject]
    public IServiceRequestFactory RequestFactory
    {
        private get
        {
            return this.requestFactory;
        }

        set
        {
            this.requestFactory = value;
        }
    }

    [Inject]
    public PageNavigatorService UserNameStore
    {
        private get
        {
            return this.userNameStore;
        }

        set
        {
            this.userNameStore = value;
        }
    }

    [Inject]
    public dri ApplicationEvents
    {
        private get
        {
            return this.applicationEvents;
        }

        set
        {
            this.applicationEvents = value;
        }
    }

    /// <summary>
    /// The page is requested every time the application regains focus, not only once.
    /// </summary>
    void IWaitForFrameworkInitialization.OnFrameworkInitialized()
    {
        this.ApplicationEvents.akrn(new System.Action(this.RequestUserName));
    }

    /// <summary>
    /// Unsubscribing with a new delegate works because delegate equality compares target and
    /// method.
    /// </summary>
    void IWaitForFrameworkDestruction.OnFrameworkDestroyed()
    {
        this.ApplicationEvents.akro(new System.Action(this.RequestUserName));
    }

    private void RequestUserName()
    {
        this.RequestFactory.Create<dlt>().SetAnswer(new ServiceAnswer<string>(new System.Action<string>(this.OnUserNameReceived), this.OnRequestFailed)).Execute();
    }

    private void OnUserNameReceived(string response)
    {
        this.UserNameStore.fwe(response);
    }

    private void OnRequestFailed(ServiceBehaviour behaviour)
    {
        Utility.Console.LogWarning(behaviour.errorBody);
    }

    private IServiceRequestFactory requestFactory;
    private PageNavigatorService userNameStore;
    private dri applicationEvents;
}
