/// <summary>
/// A class with no members, open to derivation since it is not sealed.
/// </summary>
internal class Message
{
}
