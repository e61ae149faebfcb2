/*
 * Presents and stores control settings per machine. LoadSettings fills a cache keyed by machine
 * id. SelectMachine runs from Show and on every garage change; it takes the machine's cached
 * settings or creates and saves defaults. ApplySettings reads the view's choices and saves them
 * only when they differ from the cache, and a save's success or failure is only logged.
 */
using System;
using System.Collections.Generic;
using Mothership;
using Svelto.DataStructures;
using Svelto.IoC;
using Svelto.ServiceLayer;

internal sealed class ControlSettingsPresenter : IDependenciesInjectedListener
{
	private uint _machineId;
	private RobotSettingsView _view;
	private ControlSettings _currentSettings = new ControlSettings();
	private Dictionary<uint, ControlSettings> _settingsByMachine = new Dictionary<uint, ControlSettings>();
	private List<string> _controlTypeOptions = new List<string>();

	/// <summary>
	/// Registered here because EventDispatcher is set only by injection.
	/// </summary>
	void IDependenciesInjectedListener.OnDependenciesInjected()
	{
		EventDispatcher.AddGarageChangedListener(new Action<uint>(SelectMachine));
	}

	[Inject]
	internal IServiceRequestFactory RequestFactory { private get; set; }

	[Inject]
	internal InputDeviceService InputDeviceService { private get; set; }

	[Inject]
	internal GarageStore EventDispatcher { private get; set; }

	private RobotSettingsView GetView()
	{
		return _view;
	}

	public void SetView(RobotSettingsView view)
	{
		_view = view;
	}

	public void LoadSettings(FasterList<PlayerSettingsData> settings)
	{
		// Replaces the whole cache; Add throws if the list holds the same machine id twice.
		_settingsByMachine.Clear();
		for (int i = 0; i < settings.Count; i++)
		{
			_settingsByMachine.Add(settings[i].id, settings[i].controls);
		}
	}

	public void ShowOptions()
	{
		// GetOptionIndex turns a position in this list into a ControlType, so the order must match
		// the enum: the first entry is value 0 and the second is value 1.
		_controlTypeOptions.Clear();
		_controlTypeOptions.Add(StringTableBase<StringTable>.Instance.GetString(StringTable2.GetString(302684547)));
		_controlTypeOptions.Add(StringTableBase<StringTable>.Instance.GetString(StringTable2.GetString(302684576)));
		GetView().InitialiseControlDropDownSettings(_controlTypeOptions, _currentSettings.controlType);
		GetView().InitialiseVerticalStrafingCheckbox(_currentSettings.verticalStrafing);
	}

	public void Show(uint machineId)
	{
		SelectMachine(machineId);
		GetView().ShowSettingsMenu(_currentSettings);
	}

	private void SelectMachine(uint machineId)
	{
		_machineId = machineId;
		// When TryGetValue fails, the right side is skipped. A missing entry and a stored type
		// that is neither keyboard nor camera both lead to new defaults.
		if (!_settingsByMachine.TryGetValue(machineId, out _currentSettings) || (_currentSettings.controlType != ControlType.KeyboardControl && _currentSettings.controlType != ControlType.CameraControl))
		{
			CreateDefaultSettings();
		}
	}

	private void CreateDefaultSettings()
	{
		ControlSettings settings = new ControlSettings();
		// The default depends on whether keyboard and mouse are in use, and it is cached and saved
		// at once.
		settings.controlType = InputDeviceService.UsesKeyboardAndMouse() ? ControlType.KeyboardControl : ControlType.CameraControl;
		settings.verticalStrafing = false;
		_settingsByMachine[_machineId] = settings;
		_currentSettings = settings;
		SaveSettings();
	}

	public void ApplySettings()
	{
		// Needs ShowOptions to have filled _controlTypeOptions; an unmatched selection or an empty
		// list gives index 0.
		ControlType controlType = (ControlType)GetOptionIndex(GetView().controlTypeSelection);
		bool verticalStrafing = GetView().verticalStrafingSelection;
		if (!_settingsByMachine.ContainsKey(_machineId) || controlType != _settingsByMachine[_machineId].controlType || verticalStrafing != _settingsByMachine[_machineId].verticalStrafing)
		{
			_currentSettings.controlType = controlType;
			_currentSettings.verticalStrafing = verticalStrafing;
			// The cached entry is usually the same object as _currentSettings after SelectMachine;
			// it is stored again because that only holds by convention, and a LoadSettings since
			// then may have dropped it.
			_settingsByMachine[_machineId] = _currentSettings;
			SaveSettings();
		}
		GetView().HideSettingsMenu();
	}

	private void SaveSettings()
	{
		SaveControlSettingsRequest request = RequestFactory.Create<SaveControlSettingsRequest, SlotControlSettings>(new SlotControlSettings(_machineId, _currentSettings));
		request.SetAnswer(new ServiceAnswer<ControlSettings>(new Action<ControlSettings>(OnSettingsSaved), new Action<ServiceBehaviour>((ServiceBehaviour behaviour) =>
		{
			Utility.Console.Log(StringTable2.GetString(302684483));
		})));
		request.Execute();
	}

	private void OnSettingsSaved(ControlSettings settings)
	{
		Utility.Console.Log(StringTable2.GetString(302684516));
	}

	private int GetOptionIndex(string option)
	{
		for (int i = 0; i < _controlTypeOptions.Count; i++)
		{
			if (_controlTypeOptions[i] == option)
			{
				return i;
			}
		}
		return 0;
	}
}
