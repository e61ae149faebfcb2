/// <summary>
/// Exposes ten Dispatcher channels lettered A to J. Each uses IEventChannels as the sender type and
/// aey as the payload type.
/// </summary>
internal interface IEventChannels
{

	/// <summary>
	/// All ten channels have the same type, so the compiler cannot catch a listener attached to the
	/// wrong letter.
	/// </summary>
	Svelto.ECS.Legacy.Dispatcher<IEventChannels, aey> GetChannelA();

	Svelto.ECS.Legacy.Dispatcher<IEventChannels, aey> GetChannelB();

	Svelto.ECS.Legacy.Dispatcher<IEventChannels, aey> GetChannelC();

	Svelto.ECS.Legacy.Dispatcher<IEventChannels, aey> GetChannelD();

	Svelto.ECS.Legacy.Dispatcher<IEventChannels, aey> GetChannelE();

	Svelto.ECS.Legacy.Dispatcher<IEventChannels, aey> GetChannelF();

	Svelto.ECS.Legacy.Dispatcher<IEventChannels, aey> GetChannelG();

	Svelto.ECS.Legacy.Dispatcher<IEventChannels, aey> GetChannelH();

	Svelto.ECS.Legacy.Dispatcher<IEventChannels, aey> GetChannelI();

	Svelto.ECS.Legacy.Dispatcher<IEventChannels, aey> GetChannelJ();

}
