using Svelto.IoC;
using UnityEngine;

/// <summary>
/// The chat's history label, which its presenter keeps up with the chat's lines each frame.
/// </summary>
internal sealed class ChatHistoryView : MonoBehaviour
{
    public UILabel label;

    [Inject]
    internal ChatHistoryPresenter presenter { private get; set; }

    private void Update()
    {
        presenter.ShowLines();
    }
}
