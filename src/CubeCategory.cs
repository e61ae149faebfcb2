internal enum CubeCategory
{
}
