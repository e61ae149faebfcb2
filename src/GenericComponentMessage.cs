namespace Robocraft.GUI
{
	/// <summary>
	/// A message between GUI components: what it asks, who sent it, whom it is for, and its data.
	/// </summary>
	internal sealed class GenericComponentMessage
	{
		public MessageType Message;
		public readonly string Originator;
		public readonly string Target;
		public readonly IGenericComponentDataContainer Data;
		private bool _consumed;

		public GenericComponentMessage(MessageType message, string originator, string target) : this(message, originator, target, null)
		{
		}

		public GenericComponentMessage(MessageType message, string originator, string target, IGenericComponentDataContainer data)
		{
			Message = message;
			Originator = originator;
			Target = target;
			Data = data;
		}

		/// <summary>
		/// A consumed message goes no further up the views.
		/// </summary>
		public void Consume()
		{
			_consumed = true;
		}

		public bool IsConsumed()
		{
			return _consumed;
		}
	}
}
