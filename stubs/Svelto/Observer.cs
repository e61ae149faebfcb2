// Stand-in for Svelto.Observer: an observable that dispatches values to the observers built on it.
using System;

namespace Svelto.Observer
{
    public class Observable<DispatchType>
    {
        internal event Action<DispatchType> Notify;

        public void Dispatch(DispatchType value)
        {
            if (Notify != null)
            {
                Notify(value);
            }
        }

        public void Dispatch(ref DispatchType value)
        {
            Dispatch(value);
        }
    }
}

namespace Svelto.Observer.IntraNamespace
{
    public class Observer<DispatchType>
    {
        private Action<DispatchType> _actions;

        public Observer(Observable<DispatchType> observable)
        {
            observable.Notify += value =>
            {
                if (_actions != null)
                {
                    _actions(value);
                }
            };
        }

        public void AddAction(Action<DispatchType> action)
        {
            _actions += action;
        }
    }
}
