/*
 * Handles garage slot switches, loadout loads and renames by coordinating the injected garage
 * store, request factory and dialog service. The constructor fills the dependencies from the
 * container and then registers the handler with navigation. Loads and renames are service requests
 * whose answer callbacks write back into the store or close the loading dialog. The file also
 * holds a plain holder for auto-heal and respawn timings.
 */
using Simulation.SinglePlayer;
using Svelto.IoC;
using Svelto.ServiceLayer;
using System;
internal sealed class GarageHandler
{
	private Mothership.GarageView garageView;
	private GarageStore inventory;
	private NavigationService navigation;
	private IServiceRequestFactory requestFactory;
	private Notifier notifier;
	private DialogService dialogs;
	public GarageHandler(IContainer container)
	{
		// Injection must come first, because the next line reads Navigation, which stays null
		// until the container sets it.
		container.Inject<GarageHandler>(this);
		this.Navigation.Register(this);
	}
	[Inject]
	internal GarageStore Inventory
	{
		private get
		{
			return this.inventory;
		}
		set
		{
			this.inventory = value;
		}
	}
	[Inject]
	internal NavigationService Navigation
	{
		private get
		{
			return this.navigation;
		}
		set
		{
			this.navigation = value;
		}
	}
	[Inject]
	internal IServiceRequestFactory RequestFactory
	{
		private get
		{
			return this.requestFactory;
		}
		set
		{
			this.requestFactory = value;
		}
	}
	[Inject]
	internal Notifier Notifier
	{
		private get
		{
			return this.notifier;
		}
		set
		{
			this.notifier = value;
		}
	}
	[Inject]
	internal DialogService Dialogs
	{
		private get
		{
			return this.dialogs;
		}
		set
		{
			this.dialogs = value;
		}
	}
	/// <summary>
	/// Choosing the slot that is already current does nothing. Otherwise the slot is stored and the
	/// machine and cubes are refreshed. The change is raised only after both refreshes, and
	/// statistics are reset last.
	/// </summary>
	public void ChangeGarage(uint garageSlot)
	{
		if (garageSlot == this.Inventory.GetCurrentGarageSlot())
		{
			return;
		}
		this.Inventory.SetCurrentGarageSlot(garageSlot);
		this.Inventory.RefreshMachine();
		this.Inventory.RefreshCubes();
		this.Inventory.RaiseGarageChanged();
		GarageStatistics.Reset();
	}
	public void RequestGarageLoad(uint garageSlot)
	{
		// The slot is both the request argument and captured by the callback, so the loadout is
		// stored under the slot that was asked for even if the current slot changes while the
		// request runs.
		GarageLoadRequest garageLoadRequest = this.RequestFactory.Create<GarageLoadRequest, uint>(garageSlot);
		garageLoadRequest.SetAnswer(new ServiceAnswer<GarageLoadAnswer>(delegate(GarageLoadAnswer answer)
		{
			// The slot limit is copied from the answer before the loadout is applied and the
			// machine is rebuilt.
			this.Inventory.slotLimit = answer.slotLimit;
			this.Inventory.SetLoadout(garageSlot, answer.loadout);
			this.Inventory.RefreshMachine();
		}));
		garageLoadRequest.Execute();
	}
	public void RequestRename(string name)
	{
		// A name that fails validation is dropped without any dialog or request.
		if (this.Inventory.IsValidName(name))
		{
			// The loading dialog is opened and closed with the same key, so the success callback
			// and the failure callback each close it.
			this.Dialogs.ShowLoading(StringTable2.GetString(302703165), false);
			// Renames whichever garage is current when the request is made, pairing that slot with
			// the new name.
			GarageRenameRequest renameRequest = this.RequestFactory.Create<GarageRenameRequest, VersionedName>(new VersionedName(this.Inventory.GetCurrentGarageSlot(), name));
			renameRequest.SetAnswer(new ServiceAnswer<string>(delegate(string answer)
			{
				this.Dialogs.HideLoading(StringTable2.GetString(302703165));
			}, delegate(ServiceBehaviour behaviour)
			{
				// Shows the error for the failed behaviour and passes ShowRenamingDialog as the
				// action to go with it, then closes the loading dialog.
				CallbackRegistry.ShowError(behaviour, new Action(this.ShowRenamingDialog));
				this.Dialogs.HideLoading(StringTable2.GetString(302703165));
			}));
			renameRequest.Execute();
		}
	}
	private void ShowRenamingDialog()
	{
		this.Dialogs.ShowLoading(StringTable2.GetString(302703165), false);
	}
}
/// <summary>
/// Holds the auto-heal start time, heal rate and respawn time. Because the properties are explicit
/// interface members, they can only be reached through IAutoRegenHealDataComponent, not through the
/// class itself.
/// </summary>
internal sealed class AutoRegenHealData : IAutoRegenHealDataComponent
{
	private float startAutoHealTime;
	private float autoHealRate;
	private float respawnTime;
	public AutoRegenHealData()
	{
	}
	float IAutoRegenHealDataComponent.startAutoHealTime
	{
		get
		{
			return this.startAutoHealTime;
		}
		set
		{
			this.startAutoHealTime = value;
		}
	}
	float IAutoRegenHealDataComponent.autoHealRate
	{
		get
		{
			return this.autoHealRate;
		}
		set
		{
			this.autoHealRate = value;
		}
	}
	float IAutoRegenHealDataComponent.respawnTime
	{
		get
		{
			return this.respawnTime;
		}
		set
		{
			this.respawnTime = value;
		}
	}
}
