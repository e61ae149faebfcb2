internal struct Int3
{
}
