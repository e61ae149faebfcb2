using System.Collections.Generic;
using Svelto.ServiceLayer;

/// <summary>
/// Sends the customizations that the client knows and answers the player's progress.
/// </summary>
internal interface ISyncRequest : IServiceRequest<Dictionary<uint, uint>>, IAnswerOnComplete<ProgressResponse>
{
}
