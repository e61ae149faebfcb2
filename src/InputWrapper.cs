/// <summary>
/// Unity behaviour exposing light, vertical movement and horizontal and forward axes.
/// </summary>
internal class InputWrapper : UnityEngine.MonoBehaviour
{
	public bool toggleLight;
	public bool moveUpwards;
	public bool moveDown;
	public float horizontalAxis;
	public float forwardAxis;
}
