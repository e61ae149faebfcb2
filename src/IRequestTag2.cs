internal interface IRequestTag2
{
}
