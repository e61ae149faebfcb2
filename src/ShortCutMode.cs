internal enum ShortCutMode
{
}
