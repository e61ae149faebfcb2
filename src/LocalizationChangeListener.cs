/*
 * Relays the global Localization.onLocalize notification to the OnLocalized callback, subscribing
 * once dependencies are injected and unsubscribing when the framework is destroyed.
 */
using System;
using Svelto.Context;
internal sealed class LocalizationChangeListener : IWaitForFrameworkDestruction, IDependenciesInjectedListener
{
    public Action OnLocalized;
    public LocalizationChangeListener()
    {
    }
    void IDependenciesInjectedListener.OnDependenciesInjected()
    {
        Localization.onLocalize = (Localization.OnLocalizeNotification)Delegate.Combine(Localization.onLocalize, new Localization.OnLocalizeNotification(this.OnLocalize));
    }
    void IWaitForFrameworkDestruction.OnFrameworkDestroyed()
    {
        Localization.onLocalize = (Localization.OnLocalizeNotification)Delegate.Remove(Localization.onLocalize, new Localization.OnLocalizeNotification(this.OnLocalize));
    }
    public void OnLocalize()
    {
        // OnLocalized must be assigned before any localization change fires, because invoking a
        // null delegate throws.
        this.OnLocalized();
    }
}
