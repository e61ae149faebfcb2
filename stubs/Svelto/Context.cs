// Stand-in for Svelto.Context: the composition root contract, the context MonoBehaviour that
// Unity starts it through, and the framework listener interfaces.
using UnityEngine;

namespace Svelto.Context
{
    public interface ICompositionRoot
    {
        void OnContextCreated(UnityContext contextHolder);
        void OnContextInitialized();
        void OnContextDestroyed();
    }

    public interface IContextNotifer
    {
        void AddFrameworkInitializationListener(IWaitForFrameworkInitialization obj);
        void AddFrameworkDestructionListener(IWaitForFrameworkDestruction obj);
        void NotifyFrameworkInitialized();
        void NotifyFrameworkDeinitialized();
    }

    public interface IWaitForFrameworkInitialization
    {
        void OnFrameworkInitialized();
    }

    public interface IWaitForFrameworkDestruction
    {
        void OnFrameworkDestroyed();
    }

    public abstract class UnityContext : MonoBehaviour
    {
    }

    /// <summary>
    /// Creates the composition root when it wakes, initializes it on its first frame and destroys
    /// it with itself.
    /// </summary>
    public class UnityContext<T> : UnityContext where T : class, ICompositionRoot, new()
    {
        private T _applicationRoot;

        protected virtual void Awake()
        {
            _applicationRoot = new T();
            _applicationRoot.OnContextCreated(this);
        }

        protected virtual void Start()
        {
            _applicationRoot.OnContextInitialized();
        }

        protected virtual void OnDestroy()
        {
            _applicationRoot.OnContextDestroyed();
        }
    }

    /// <summary>
    /// A container that hands every object it builds or injects to the context notifier, so each
    /// framework listener hears of initialization and destruction.
    /// </summary>
    public class ContextContainer : Svelto.IoC.Container
    {
        private readonly IContextNotifer _notifier;

        public ContextContainer(IContextNotifer notifier)
        {
            _notifier = notifier;
        }

        protected override void OnInstanceInjected(object instance)
        {
            if (instance is IWaitForFrameworkInitialization initializationListener)
            {
                _notifier.AddFrameworkInitializationListener(initializationListener);
            }
            if (instance is IWaitForFrameworkDestruction destructionListener)
            {
                _notifier.AddFrameworkDestructionListener(destructionListener);
            }
        }
    }
}
