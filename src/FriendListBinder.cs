/*
 * Registers the friend list view and its button click handler under one shared key, once injection
 * has supplied the service container.
 */
using Svelto.IoC;
internal sealed class FriendListBinder : IDependenciesInjectedListener
{
	private ServiceContainer container;
	public static string FriendListKey = StringTable2.GetString(302708287);
	public FriendListBinder()
	{
	}
	/// <summary>
	/// Runs from the injection callback rather than the constructor, because Container is only set
	/// once injection has happened.
	/// </summary>
	void IDependenciesInjectedListener.OnDependenciesInjected()
	{
		this.Container.Register(FriendListBinder.FriendListKey, typeof(Robocraft.GUI.FriendListComponentView), typeof(ListButtonClickHandler));
	}
	[Inject]
	internal ServiceContainer Container
	{
		get
		{
			return this.container;
		}
		private set
		{
			this.container = value;
		}
	}
}
