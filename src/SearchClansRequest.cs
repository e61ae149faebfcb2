using Svelto.ServiceLayer;

/// <summary>
/// Searches the clans by name (null for the default list); the answer is the clans found.
/// </summary>
internal interface SearchClansRequest : IServiceRequest<string>, IAnswerOnComplete<ClanList.ClanEntry[]>
{
}
