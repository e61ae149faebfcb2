/*
 * Keeps the Fabric audio language in step with the string table. It applies the current language
 * once dependencies are injected, then again on every OnLocalized event, and unsubscribes when the
 * framework is destroyed.
 */
using Svelto.Context;
using Svelto.IoC;

internal sealed class LanguageSettingsHandler : IWaitForFrameworkDestruction, IDependenciesInjectedListener
{
    [Inject]
    internal LocalizationChangeListener LocalizationEvents
    {
        private get
        {
            return this.localizationEvents;
        }

        set
        {
            this.localizationEvents = value;
        }
    }

    public void OnDependenciesInjected()
    {
        this.ApplyLanguage();
        this.LocalizationEvents.OnLocalized += new System.Action(this.ApplyLanguage);
    }

    public void OnFrameworkDestroyed()
    {
        // A new delegate for the same instance method compares equal to the one added, so this
        // removes the subscription.
        this.LocalizationEvents.OnLocalized -= new System.Action(this.ApplyLanguage);
    }

    private void ApplyLanguage()
    {
        Fabric.FabricManager.Instance.SetLanguageByName(StringTableBase<StringTable>.Instance.language);
    }

    private LocalizationChangeListener localizationEvents;
}
