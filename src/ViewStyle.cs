internal enum ViewStyle
{
}
