using UnityEngine;

/// <summary>
/// The root of the chat GUI; the hub tells its view tree of screen events through it.
/// </summary>
internal sealed class ChatView : MonoBehaviour
{
    /// <summary>
    /// Sends the event to every view under this one, inactive ones included.
    /// </summary>
    public void DeepBroadcast(InputEventCodes.InputEventCode code, object payload)
    {
        foreach (ChatFilterView view in GetComponentsInChildren<ChatFilterView>(true))
        {
            view.Dispatch(code, payload);
        }
    }
}
