// Stand-in for the PlayMaker plug-in's state machine component.
public sealed class PlayMakerFSM : UnityEngine.MonoBehaviour
{
}
