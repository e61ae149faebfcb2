internal enum NavigationModel
{
}
