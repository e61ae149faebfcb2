internal enum BuildVisibility
{
}
