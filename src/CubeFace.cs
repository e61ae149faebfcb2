internal enum CubeFace
{
}
