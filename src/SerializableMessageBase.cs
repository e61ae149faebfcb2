internal abstract class SerializableMessageBase
{
}
