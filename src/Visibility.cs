internal enum Visibility
{
}
