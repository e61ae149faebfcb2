/*
 * Fetches the server's Unix timestamp through a service request, with a loading dialog shown while
 * it runs, and hands the timestamp to listeners. Connect runs once when the framework finishes
 * initializing. It sends the request with true and notifies every registered callback plus an
 * optional one-off callback. RequestConnection sends the request with false and answers only its
 * own callback. A failure hides the loading dialog and shows a confirmation dialog; its main
 * choice shows loading again and runs the service behaviour's main action.
 */
using System;
using Svelto.Context;
using Svelto.Factories;
using Svelto.IoC;
using Svelto.ServiceLayer;

    internal sealed class SessionConnector : IWaitForFrameworkInitialization, IConnectable
    {
        /// <summary>
        /// Both Add methods append to this multicast delegate, so listeners added through either
        /// one are called on every later Connect.
        /// </summary>
        internal Action<long> connectedCallbacks;
        [Inject] public IServiceRequestFactory ServiceRequestFactory { private get; set; }
        [Inject] public IGameObjectFactory GameObjectFactory { private get; set; }
        [Inject] public DialogService DialogService { private get; set; }

        void IWaitForFrameworkInitialization.OnFrameworkInitialized()
        {
            Connect(null);
        }

        public void AddOnLongChanged(Action<long> observerAction)
        {
            // The listener also gets a timestamp from its own request, executed at once. It
            // therefore hears that value as well as every later connection.
            connectedCallbacks += observerAction;

            RequestConnection(observerAction);
        }

        public void RemoveOnLongChanged(Action<long> observerAction)
        {
            // Removing a delegate that was never added leaves the chain unchanged.
            connectedCallbacks -= observerAction;
        }

        /// <summary>
        /// A listener added here hears only the timestamps of later connections.
        /// </summary>
        public void AddOnLongReached(Action<long> observerAction)
        {
            connectedCallbacks += observerAction;
        }

        public void RemoveOnLongReached(Action<long> observerAction)
        {
            connectedCallbacks -= observerAction;
        }

        public void RequestConnection(Action<long> callback)
        {
            // The same string key is used to show and hide the loading dialog, which keeps the two
            // calls paired.
            DialogService.ShowLoading(StringTable2.GetString(302684654), false);

            IServiceRequest request = ServiceRequestFactory.Create<GetServerTimeUnixTimestampRequest, bool>(false)
                                                .SetAnswer(new ServiceAnswer<long>((timestamp) =>
                                                {
                                                    DialogService.HideLoading(StringTable2.GetString(302684654));
                                                    // Only the given callback receives this timestamp;
                                                    // connectedCallbacks is not invoked.
                                                    callback(timestamp);
                                                }, OnServiceError));
            request.Execute();
        }

        public void Connect(Action<long> onConnected = null)
        {
            DialogService.ShowLoading(StringTable2.GetString(302684654), false);

            IServiceRequest request = ServiceRequestFactory.Create<GetServerTimeUnixTimestampRequest, bool>(true)
                                                .SetAnswer(new ServiceAnswer<long>((timestamp) =>
                                                {
                                                    DialogService.HideLoading(StringTable2.GetString(302684654));
                                                    // connectedCallbacks is null until a listener is
                                                    // added. onConnected is null when Connect runs from
                                                    // framework initialization.
                                                    if (connectedCallbacks != null)
                                                        connectedCallbacks(timestamp);
                                                    if (onConnected != null)
                                                        onConnected(timestamp);
                                                }, OnServiceError));
            request.Execute();
        }

        private void OnServiceError(ServiceBehaviour serviceBehaviour)
        {
            DialogService.HideLoading(StringTable2.GetString(302684654));
            // The main action shows loading again before running the behaviour's main action,
            // which pairs it with the hide above; the alternative action is passed through
            // unchanged.
            CallbackRegistry.ShowDialog(new ConfirmationDialog(serviceBehaviour.errorTitle, serviceBehaviour.errorBody, StringTableBase<StringTable>.Instance.GetString(StringTable2.GetString(302651906)), serviceBehaviour.alternativeText, () =>
            {
                DialogService.ShowLoading(StringTable2.GetString(302684654), false);
                serviceBehaviour.MainBehaviour();
            }, serviceBehaviour.Alternative), null, true);
        }
    }
