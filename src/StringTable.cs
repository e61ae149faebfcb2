internal sealed class StringTable : StringTableBase<StringTable>
{
}
