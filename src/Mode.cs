internal enum Mode
{
}
