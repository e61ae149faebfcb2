internal enum GuiScreens
{
}
