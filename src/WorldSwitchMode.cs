internal enum WorldSwitchMode
{
}
