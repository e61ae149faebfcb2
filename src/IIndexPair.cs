/// <summary>
/// Exposes two int indices, first and second, through separate getters.
/// </summary>
internal interface IIndexPair
{
	int GetFirstIndex();
	int GetSecondIndex();
}
