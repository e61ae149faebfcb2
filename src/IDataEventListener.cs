/// <summary>
/// Generic marker interface over one data type, declaring no members.
/// </summary>
internal interface IDataEventListener<T>
{
}
