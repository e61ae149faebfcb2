internal class InputWrapper
{
	public bool moveUpwards;
	public bool moveDown;
	public float horizontalAxis;
	public float forwardAxis;
}
