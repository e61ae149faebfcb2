namespace Robocraft.GUI
{
	/// <summary>
	/// A message between GUI components: what it asks, who sent it, whom it is for, and its data.
	/// </summary>
	internal sealed class GenericComponentMessage
	{
		public readonly MessageType Message;
		public readonly string Originator;
		public readonly string Target;
		public readonly IGenericComponentDataContainer Data;

		public GenericComponentMessage(MessageType message, string originator, string target, IGenericComponentDataContainer data)
		{
			Message = message;
			Originator = originator;
			Target = target;
			Data = data;
		}
	}
}
