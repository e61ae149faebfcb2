internal enum ViewStyle
{
	Default
}
