using Svelto.ServiceLayer;

/// <summary>
/// Renames a garage slot; answers with the name stored.
/// </summary>
internal interface GarageRenameRequest : IServiceRequest<VersionedName>, IAnswerOnComplete<string>
{
}
