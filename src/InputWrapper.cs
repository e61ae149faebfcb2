internal class InputWrapper
{
}
