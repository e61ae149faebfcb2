internal interface IRequestTag2 : Svelto.ServiceLayer.IServiceRequest
{
}
