/*
 * An empty MonoBehaviour that ChatChannelTagPresenter.Bind keeps as its view.
 */
using UnityEngine;

internal sealed class ChatChannelTagView : MonoBehaviour
{
}
