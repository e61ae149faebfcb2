internal enum GameModeType
{
	TestMode
}
