/*
 * Opens a page sent by a service whenever the application regains focus. Each focus event creates
 * a dlt request: a string answer goes to PageNavigator.OpenPage, and a failure is logged as a
 * warning with its error body. The focus listener is added when the framework initializes and
 * removed when it is destroyed.
 */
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
    public PageNavigatorService PageNavigator
    {
        private get
        {
            return this.pageNavigator;
        }

        set
        {
            this.pageNavigator = value;
        }
    }

    [Inject]
    public ApplicationFocusEvents ApplicationEvents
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
        this.ApplicationEvents.AddFocusListener(new System.Action(this.RequestPage));
    }

    void IWaitForFrameworkDestruction.OnFrameworkDestroyed()
    {
        // The removal uses a new delegate of RequestPage, which compares equal to the one added at
        // initialization.
        this.ApplicationEvents.RemoveFocusListener(new System.Action(this.RequestPage));
    }

    private void RequestPage()
    {
        // A new request object is built on every call rather than reused.
        this.RequestFactory.Create<dlt>().SetAnswer(new ServiceAnswer<string>(new System.Action<string>(this.OnPageReceived), this.OnRequestFailed)).Execute();
    }

    private void OnPageReceived(string response)
    {
        this.PageNavigator.OpenPage(response);
    }

    private void OnRequestFailed(ServiceBehaviour behaviour)
    {
        Utility.Console.LogWarning(behaviour.errorBody);
    }

    private IServiceRequestFactory requestFactory;
    private PageNavigatorService pageNavigator;
    private ApplicationFocusEvents applicationEvents;
}
