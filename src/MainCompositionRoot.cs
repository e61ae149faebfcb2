using Svelto.Context;
using Svelto.IoC;
using Svelto.Ticker.Legacy;
using UnityEngine;

/// <summary>
/// Builds the game: binds each service, presenter and command in the container, builds what must
/// exist from the start and tells the framework listeners when the context is initialized and
/// destroyed.
/// </summary>
internal sealed partial class MainCompositionRoot : ICompositionRoot
{
	private readonly ContextNotifier _contextNotifier;
	private readonly IContainer _container;
	private readonly ITicker _ticker;

	public MainCompositionRoot()
	{
		_contextNotifier = new ContextNotifier();
		_container = new ContextContainer(_contextNotifier);
		_ticker = new UnityTicker();
	}

	public void OnContextCreated(UnityContext contextHolder)
	{
		_container.Bind<IContextNotifer>().AsInstance(_contextNotifier);
		_container.Bind<IContainer>().AsInstance(_container);
		_container.Bind<ITicker>().AsInstance(_ticker);
		BindFrameworkPieces();
		BuildSceneObjects();
		InstallNetwork();
		InstallServices();
		InstallEngines();
		InstallChat();
		InstallGarage();
		InstallSocial();
		InstallBattle();
		InstallLobby();
	}

	// Each area of the game joins its classes in its own part of the root.
	partial void InstallNetwork();
	partial void InstallServices();
	partial void InstallChat();
	partial void InstallSocial();
	partial void InstallLobby();
	partial void InstallBattle();
	partial void InstallEngines();
	partial void InstallGarage();

	/// <summary>
	/// The shared pieces that the game's classes inject: one instance each, made when first asked
	/// for.
	/// </summary>
	private void BindFrameworkPieces()
	{
		_container.Bind<ChangeObservable>().ToProvider(new InstanceProvider<ChangeObservable>());
		_container.Bind<NetworkStatusObservable>().ToProvider(new InstanceProvider<NetworkStatusObservable>());
		IntObservable intChanges = new IntObservable();
		_container.Bind<IntObservable>().AsInstance(intChanges);
		_container.Bind<IntObserver>().AsInstance(new IntObserver(intChanges));
		_container.Bind<TransformChangeNotifier>().ToProvider(new InstanceProvider<TransformChangeNotifier>());
		_container.Bind<PhysicTaskRunner>().ToProvider(new InstanceProvider<PhysicTaskRunner>());
		_container.Bind<TargetLookup>().ToProvider(new InstanceProvider<TargetLookup>());
		_container.BindSelf<FrameworkEventBus>();
		_ticker.Add(new WobbleMotion());
	}

	private void BuildSceneObjects()
	{
		GameObject cloak = new GameObject("cloaktest");
		cloak.AddComponent<Renderer>().material = new Material();
		cloak.AddComponent<cloaktest>().cloakMat = new Material();
	}

	public void OnContextInitialized()
	{
		_contextNotifier.NotifyFrameworkInitialized();
		Utility.Console.Log("Framework initialized");
	}

	public void OnContextDestroyed()
	{
		_contextNotifier.NotifyFrameworkDeinitialized();
		Utility.Console.Log("Framework destroyed");
	}
}
