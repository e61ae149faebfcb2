/// <summary>
/// Declares only Dispose, so holders can be released when done.
/// </summary>
internal interface IValueContainer
{
	void Dispose();
}
