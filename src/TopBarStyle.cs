internal enum TopBarStyle
{
}
