internal enum ButtonType
{
}
