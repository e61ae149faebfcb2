/*
 * Buys an extra garage slot. OnPurchaseRequested sends only when the store allows another slot,
 * while SendPurchase itself has no such check. SendPurchase shows a loading dialog, sends a
 * PurchaseRequest, and on success turns the answer into a new PlayerSettingsData that is added to
 * GarageStore.
 */
using System.Collections.Generic;
using Mothership;
using Svelto.DataStructures;
using Svelto.IoC;
using Svelto.ServiceLayer;

internal sealed class GaragePurchaseController
{
	private GarageView             _garageView;
	private GarageStore            _garageModel;
	private IServiceRequestFactory _requestFactory;
	private DialogService          _loadingScreen;

	public GaragePurchaseController(GarageView garageView, IContainer container)
	{
		_garageView = garageView;
		_garageView.garagePurchase = this;
		// Injection runs after the view link, so the injected properties stay null until this
		// constructor finishes.
		container.Inject(this);
	}

	[Inject]
	internal GarageStore            GarageModel    { private get { return _garageModel;    } set { _garageModel    = value; } }

	[Inject]
	internal IServiceRequestFactory RequestFactory { private get { return _requestFactory; } set { _requestFactory = value; } }

	[Inject]
	internal DialogService          LoadingScreen  { private get { return _loadingScreen;  } set { _loadingScreen  = value; } }

	public void OnPurchaseRequested()
	{
		if (GarageModel.CanBuyGarageSlot())
			SendPurchase();
	}

	public void SendPurchase()
	{
		// Both answer paths hide the loading dialog with the same key, which pairs each hide with
		// this show.
		LoadingScreen.ShowLoading(StringTable2.GetString(302658567), false);

		PurchaseRequest request = RequestFactory.Create<PurchaseRequest>();
		request.SetAnswer(new ServiceAnswer<PurchaseAnswer>(answer =>
		{
			LoadingScreen.HideLoading(StringTable2.GetString(302658567));

			PlayerSettingsData slot = new PlayerSettingsData(answer.garageSlot);
			slot.name       = answer.name;
			slot.bindings   = new Dictionary<uint, uint>();
			// A bought slot starts with no bindings, no movement categories and zero cost; only
			// its index, name and unique id come from the server.
			slot.cost       = 0u;
			slot.slotId     = new UniqueSlotIdentifier(answer.uniqueSlotId);
			slot.categories = new FasterList<MovementCategory>();

			// The slot is added, selected, reordered and the machine refreshed before
			// RaiseGarageChanged, so listeners see the finished state.
			GarageModel.AddGarageSlot(slot);
			GarageModel.SetCurrentGarageSlot(answer.garageSlot);
			GarageModel.UpdateSlotOrder();
			GarageModel.RefreshMachine();
			GarageModel.RaiseGarageChanged();
		},
		behaviour =>
		{
			LoadingScreen.HideLoading(StringTable2.GetString(302658567));
			// On failure the error dialog gets ShowPurchaseLoading as its callback, which sends the
			// purchase again behind its loading dialog.
			CallbackRegistry.ShowError(behaviour, ShowPurchaseLoading);
		}));
		request.Execute();
	}

	private void ShowPurchaseLoading()
	{
		SendPurchase();
	}
}
