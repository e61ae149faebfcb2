/// <summary>
/// Supplies a CubeInput through a single getter.
/// </summary>
interface ICubeInputProvider
{
    CubeInput GetCubeInput();
}
