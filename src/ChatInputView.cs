using UnityEngine;

internal sealed class ChatInputView : MonoBehaviour
{
}
