/// <summary>
/// Register takes an addHandler callback that accepts a Message handler and a System.Type.
/// </summary>
internal interface MessageBus
{

	void Register(System.Action<System.Action<Message>, System.Type> addHandler) ;

}
