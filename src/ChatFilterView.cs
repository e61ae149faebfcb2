using Svelto.IoC;
using UnityEngine;

/// <summary>
/// The chat filter drop-down. Its events and the player's picks go to its presenter.
/// </summary>
internal sealed class ChatFilterView : MonoBehaviour, IDependenciesInjectedListener
{
    public UIPopupList popupList;
    public UILabel popupListLabel;

    [Inject]
    internal ChatFilterPresenter presenter { private get; set; }

    void IDependenciesInjectedListener.OnDependenciesInjected()
    {
        EventDelegate.Add(popupList.onChange, presenter.SubmitSelection);
    }

    public void Dispatch(InputEventCodes.InputEventCode code, object payload)
    {
        presenter.HandleEvent(new InputEventCodes(code, payload));
    }
}
