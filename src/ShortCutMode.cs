internal enum ShortCutMode
{
	BuildShortCuts,
	OnlyEsc
}
