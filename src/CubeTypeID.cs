internal struct CubeTypeID
{
}
