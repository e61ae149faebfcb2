internal abstract class ItemDescriptor
{
}
