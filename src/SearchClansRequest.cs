using Svelto.ServiceLayer;

internal interface SearchClansRequest : IServiceRequest<string>, IAnswerOnComplete<yb.yc[]>
{
}
