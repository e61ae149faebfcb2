using UnityEngine;

internal sealed partial class MainCompositionRoot
{
	/// <summary>
	/// The service requests: one factory makes them for every caller and the task host sends the
	/// Photon ones as the ticker services its connection. The service initializer starts with the
	/// program and asks for a page whenever the window regains focus.
	/// </summary>
	partial void InstallServices()
	{
		ServiceRelationsFactory requestFactory = new ServiceRelationsFactory();
		_container.Bind<Svelto.ServiceLayer.IServiceRequestFactory>().AsInstance(requestFactory);
		_container.Bind<IServiceRelations>().AsInstance(requestFactory);
		_ticker.Add(TaskHost.GetInstance());
		_contextNotifier.AddFrameworkDestructionListener(TaskHost.GetInstance());

		_container.Bind<ApplicationFocusEvents>().AsInstance(new GameObject("ApplicationEvents").AddComponent<ApplicationFocusEvents>());
		_container.BindSelf<PageNavigatorService>();
		_container.BindSelf<PanelControllerService>();
		_container.BindSelf<CappingManager>();
		_container.BindSelf<AuthenticationService>();
		_container.BindSelf<AntiCheatClient>();
		_container.BindSelf<CachedSessionHandler>();
		_container.Build<CachedSessionHandler>();
		_container.BindSelf<ServiceInitializer>();
		_container.Build<ServiceInitializer>();
	}
}
