/// <summary>
/// Gives read-write access to one tg value.
/// </summary>
internal interface ITgHolder
{

	tg GetTg();

	void SetTg(tg value);

}
