using Svelto.ServiceLayer;

/// <summary>
/// Saves a garage slot's control settings and answers with the settings saved.
/// </summary>
internal interface SaveControlSettingsRequest : IServiceRequest<SlotControlSettings>, IAnswerOnComplete<ControlSettings>
{
}
