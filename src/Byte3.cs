internal struct Byte3
{
}
