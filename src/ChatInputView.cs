using Svelto.IoC;
using UnityEngine;

/// <summary>
/// The chat's text field; the line that the player enters goes to its presenter.
/// </summary>
internal sealed class ChatInputView : MonoBehaviour, IDependenciesInjectedListener
{
    public UIInput input;

    [Inject]
    internal ChatInputPresenter presenter { private get; set; }

    void IDependenciesInjectedListener.OnDependenciesInjected()
    {
        EventDelegate.Add(input.onSubmit, presenter.SubmitLine);
    }
}
