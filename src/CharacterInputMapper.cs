/*
 * Builds a CharacterInputData from named input axes on each read and hands it to registered
 * character input handlers. Six fixed tables map axis names to CharacterInputAxis slots, and
 * exactly one is active at a time. Which table is active depends on the latest change among the
 * connection mode, the map mode, the battle stats mode and the alternative layout flag.
 * RegisterListener connects the mapper to the handlers and to the sources of those changes, and
 * ReadInput polls only the names in the active table.
 */
using System;
using System.Collections.Generic;
using Svelto.ES.Legacy;
using Svelto.IoC;

internal sealed class CharacterInputMapper : IComponent, IInputReader
{
	/// <summary>
	/// Always points at one of the prebuilt tables or at a fresh empty one. ReadInput polls exactly
	/// its keys, so an empty table produces no axis input.
	/// </summary>
	private Dictionary<string, int> _activeMap;
	private Dictionary<string, int> _defaultMap;
	private Dictionary<string, int> _lockedMap;
	private Dictionary<string, int> _expandedMapMap;
	private Dictionary<string, int> _battleStatsMap;
	private Dictionary<string, int> _alternativeDefaultMap;
	private Dictionary<string, int> _alternativeExpandedMapMap;
	private Mode _mode;
	private bool _alternativeLayout;
	/// <summary>
	/// The same instance is reset and refilled by every ReadInput, so handlers see its contents
	/// change on the next read.
	/// </summary>
	private CharacterInputData _inputData = new CharacterInputData();
	private MMode _mapMode = MMode.HideMap;
	private BSMode _battleStatsMode = BSMode.HideBattleStats;
	/// <summary>
	/// Starts as an empty delegate so ReadInput can invoke it before any handler is registered.
	/// </summary>
	private Action<CharacterInputData> _inputHandlers = delegate { };

	public CharacterInputMapper(ConnectionController connectionController)
	{
		connectionController.AddModeListener(new Action<Mode>(OnModeChanged));
		BuildDefaultMap();
		BuildLockedMap();
		BuildExpandedMapMap();
		BuildBattleStatsMap();
		BuildAlternativeDefaultMap();
		BuildAlternativeExpandedMapMap();
		_activeMap = _defaultMap;
	}

	[Inject]
	internal InputServiceManager InputService { private get; set; }

	/// <summary>
	/// Standard table for Play mode: 25 names over 23 slots, because three names all feed slot 8.
	/// Dictionary.Add throws on a repeated key, so a name can appear only once per table.
	/// </summary>
	private void BuildDefaultMap()
	{
		_defaultMap = new Dictionary<string, int>();
		_defaultMap.Add(StringTable2.GetString(302669980), 4);
		_defaultMap.Add(StringTable2.GetString(302669987), 5);
		_defaultMap.Add(StringTable2.GetString(302670006), 0);
		_defaultMap.Add(StringTable2.GetString(302669889), 1);
		_defaultMap.Add(StringTable2.GetString(302669910), 2);
		_defaultMap.Add(StringTable2.GetString(302669915), 3);
		_defaultMap.Add(StringTable2.GetString(302669934), 9);
		_defaultMap.Add(StringTable2.GetString(302669948), 6);
		_defaultMap.Add(StringTable2.GetString(302669827), 7);
		_defaultMap.Add(StringTable2.GetString(302669846), 8);
		_defaultMap.Add(StringTable2.GetString(302669857), 8);
		_defaultMap.Add(StringTable2.GetString(302669879), 8);
		_defaultMap.Add(StringTable2.GetString(302670276), 11);
		_defaultMap.Add(StringTable2.GetString(302670281), 13);
		_defaultMap.Add(StringTable2.GetString(302670297), 15);
		_defaultMap.Add(StringTable2.GetString(302670318), 14);
		_defaultMap.Add(StringTable2.GetString(302670334), 19);
		_defaultMap.Add(StringTable2.GetString(302670228), 20);
		_defaultMap.Add(StringTable2.GetString(302670253), 23);
		_defaultMap.Add(StringTable2.GetString(302670271), 24);
		_defaultMap.Add(StringTable2.GetString(302670153), 25);
		_defaultMap.Add(StringTable2.GetString(302670171), 26);
		_defaultMap.Add(StringTable2.GetString(302670197), 27);
		_defaultMap.Add(StringTable2.GetString(302670087), 28);
		_defaultMap.Add(StringTable2.GetString(302670102), 29);
	}

	/// <summary>
	/// Used for LockNoKeyInput in either layout; only the names for slots 4 and 5 stay live.
	/// </summary>
	private void BuildLockedMap()
	{
		_lockedMap = new Dictionary<string, int>();
		_lockedMap.Add(StringTable2.GetString(302669980), 4);
		_lockedMap.Add(StringTable2.GetString(302669987), 5);
	}

	/// <summary>
	/// Active while the expanded map shows in the standard layout: slots 0 to 3 and 15 as in the
	/// default table, plus slots 16, 17 and 18, which only the two map tables contain.
	/// </summary>
	private void BuildExpandedMapMap()
	{
		_expandedMapMap = new Dictionary<string, int>();
		_expandedMapMap.Add(StringTable2.GetString(302670006), 0);
		_expandedMapMap.Add(StringTable2.GetString(302669889), 1);
		_expandedMapMap.Add(StringTable2.GetString(302669910), 2);
		_expandedMapMap.Add(StringTable2.GetString(302669915), 3);
		_expandedMapMap.Add(StringTable2.GetString(302670297), 15);
		_expandedMapMap.Add(StringTable2.GetString(302670112), 16);
		_expandedMapMap.Add(StringTable2.GetString(302670140), 18);
		_expandedMapMap.Add(StringTable2.GetString(302670549), 17);
	}

	/// <summary>
	/// The default table without slots 6, 7, 15 and 23 to 29.
	/// </summary>
	private void BuildBattleStatsMap()
	{
		_battleStatsMap = new Dictionary<string, int>();
		_battleStatsMap.Add(StringTable2.GetString(302669980), 4);
		_battleStatsMap.Add(StringTable2.GetString(302669987), 5);
		_battleStatsMap.Add(StringTable2.GetString(302670006), 0);
		_battleStatsMap.Add(StringTable2.GetString(302669889), 1);
		_battleStatsMap.Add(StringTable2.GetString(302669910), 2);
		_battleStatsMap.Add(StringTable2.GetString(302669915), 3);
		_battleStatsMap.Add(StringTable2.GetString(302669934), 9);
		_battleStatsMap.Add(StringTable2.GetString(302669846), 8);
		_battleStatsMap.Add(StringTable2.GetString(302669857), 8);
		_battleStatsMap.Add(StringTable2.GetString(302669879), 8);
		_battleStatsMap.Add(StringTable2.GetString(302670276), 11);
		_battleStatsMap.Add(StringTable2.GetString(302670281), 13);
		_battleStatsMap.Add(StringTable2.GetString(302670318), 14);
		_battleStatsMap.Add(StringTable2.GetString(302670334), 19);
		_battleStatsMap.Add(StringTable2.GetString(302670228), 20);
	}

	/// <summary>
	/// Keeps 10 default entries, dropping slots 0 to 3, 6, 7, 9, 13 and 23 to 29. It also serves as
	/// the battle stats table in the alternative layout.
	/// </summary>
	private void BuildAlternativeDefaultMap()
	{
		_alternativeDefaultMap = new Dictionary<string, int>();
		_alternativeDefaultMap.Add(StringTable2.GetString(302669980), 4);
		_alternativeDefaultMap.Add(StringTable2.GetString(302669987), 5);
		_alternativeDefaultMap.Add(StringTable2.GetString(302669846), 8);
		_alternativeDefaultMap.Add(StringTable2.GetString(302669857), 8);
		_alternativeDefaultMap.Add(StringTable2.GetString(302669879), 8);
		_alternativeDefaultMap.Add(StringTable2.GetString(302670276), 11);
		_alternativeDefaultMap.Add(StringTable2.GetString(302670297), 15);
		_alternativeDefaultMap.Add(StringTable2.GetString(302670318), 14);
		_alternativeDefaultMap.Add(StringTable2.GetString(302670334), 19);
		_alternativeDefaultMap.Add(StringTable2.GetString(302670228), 20);
	}

	/// <summary>
	/// The alternative default table without slot 14, plus map slots 16, 17 and 18.
	/// </summary>
	private void BuildAlternativeExpandedMapMap()
	{
		_alternativeExpandedMapMap = new Dictionary<string, int>();
		_alternativeExpandedMapMap.Add(StringTable2.GetString(302669980), 4);
		_alternativeExpandedMapMap.Add(StringTable2.GetString(302669987), 5);
		_alternativeExpandedMapMap.Add(StringTable2.GetString(302669846), 8);
		_alternativeExpandedMapMap.Add(StringTable2.GetString(302669857), 8);
		_alternativeExpandedMapMap.Add(StringTable2.GetString(302669879), 8);
		_alternativeExpandedMapMap.Add(StringTable2.GetString(302670276), 11);
		_alternativeExpandedMapMap.Add(StringTable2.GetString(302670297), 15);
		_alternativeExpandedMapMap.Add(StringTable2.GetString(302670334), 19);
		_alternativeExpandedMapMap.Add(StringTable2.GetString(302670228), 20);
		_alternativeExpandedMapMap.Add(StringTable2.GetString(302670112), 16);
		_alternativeExpandedMapMap.Add(StringTable2.GetString(302670140), 18);
		_alternativeExpandedMapMap.Add(StringTable2.GetString(302670549), 17);
	}

	/// <summary>
	/// ExpandedMap always selects a map table. HideMap returns to a default table except in Free
	/// mode, where the current table is kept. Any other value only updates _mapMode.
	/// </summary>
	private void OnMapModeChanged(MMode mapMode)
	{
		_mapMode = mapMode;
		if (mapMode == MMode.ExpandedMap)
		{
			if (!_alternativeLayout)
			{
				_activeMap = _expandedMapMap;
			}
			else
			{
				_activeMap = _alternativeExpandedMapMap;
			}
		}
		else if (mapMode == MMode.HideMap && _mode != Mode.Free)
		{
			if (!_alternativeLayout)
			{
				_activeMap = _defaultMap;
			}
			else
			{
				_activeMap = _alternativeDefaultMap;
			}
		}
	}

	/// <summary>
	/// Showing stats selects the battle stats table, or the alternative default table in the
	/// alternative layout. Hiding them returns to a default table unless the mode is Free.
	/// </summary>
	private void OnBattleStatsModeChanged(BSMode battleStatsMode)
	{
		_battleStatsMode = battleStatsMode;
		if (battleStatsMode == BSMode.ShowBattleStats)
		{
			if (!_alternativeLayout)
			{
				_activeMap = _battleStatsMap;
			}
			else
			{
				_activeMap = _alternativeDefaultMap;
			}
		}
		else if (battleStatsMode == BSMode.HideBattleStats && _mode != Mode.Free)
		{
			if (!_alternativeLayout)
			{
				_activeMap = _defaultMap;
			}
			else
			{
				_activeMap = _alternativeDefaultMap;
			}
		}
	}

	/// <summary>
	/// Play selects a default table and LockNoKeyInput selects the locked table in either layout.
	/// Any other mode installs a new empty table unless the expanded map or battle stats are
	/// showing, in which case the current table stays.
	/// </summary>
	public void OnModeChanged(Mode mode)
	{
		_mode = mode;
		if (mode == Mode.Play)
		{
			if (!_alternativeLayout)
			{
				_activeMap = _defaultMap;
			}
			else
			{
				_activeMap = _alternativeDefaultMap;
			}
		}
		else if (mode == Mode.LockNoKeyInput)
		{
			_activeMap = _lockedMap;
		}
		else if (_mapMode != MMode.ExpandedMap && _battleStatsMode != BSMode.ShowBattleStats)
		{
			_activeMap = new Dictionary<string, int>();
		}
	}

	/// <summary>
	/// Only the first matching interface in this order is wired, so a listener implementing several
	/// of them is connected just once.
	/// </summary>
	public void RegisterListener(IInputListener listener)
	{
		if (listener is ICharacterInputHandler)
		{
			_inputHandlers += new Action<CharacterInputData>((listener as ICharacterInputHandler).HandleCharacterInput);
		}
		else if (listener is IModeNotifier)
		{
			(listener as IModeNotifier).AddModeListener(new Action<MMode>(OnMapModeChanged));
		}
		else if (listener is IBSModeController)
		{
			(listener as IBSModeController).AddModeListener(new Action<BSMode>(OnBattleStatsModeChanged));
		}
		else if (listener is IAlternativeLayoutSource)
		{
			(listener as IAlternativeLayoutSource).AddLayoutListener(new Action<bool>(OnLayoutChanged));
		}
	}

	/// <summary>
	/// A new delegate over the same method and target compares equal to the one added, so -=
	/// removes it.
	/// </summary>
	public void UnregisterListener(IInputListener listener)
	{
		if (listener is ICharacterInputHandler)
		{
			_inputHandlers -= new Action<CharacterInputData>((listener as ICharacterInputHandler).HandleCharacterInput);
		}
		else if (listener is IModeNotifier)
		{
			(listener as IModeNotifier).RemoveModeListener(new Action<MMode>(OnMapModeChanged));
		}
		else if (listener is IBSModeController)
		{
			(listener as IBSModeController).RemoveModeListener(new Action<BSMode>(OnBattleStatsModeChanged));
		}
		else if (listener is IAlternativeLayoutSource)
		{
			(listener as IAlternativeLayoutSource).RemoveLayoutListener(new Action<bool>(OnLayoutChanged));
		}
	}

	/// <summary>
	/// Replays the stored states so the new layout reaches the table choice. OnModeChanged runs
	/// last, so in LockNoKeyInput the locked table remains even if the map or stats step picked
	/// another.
	/// </summary>
	private void OnLayoutChanged(bool alternativeLayout)
	{
		_alternativeLayout = alternativeLayout;
		OnMapModeChanged(_mapMode);
		OnBattleStatsModeChanged(_battleStatsMode);
		OnModeChanged(_mode);
	}

	public void ReadInput()
	{
		_inputData.Reset();
		foreach (KeyValuePair<string, int> entry in _activeMap)
		{
			// A zero reading leaves the slot as Reset left it. Where several names share a slot,
			// each nonzero reading is passed to SetAxis in turn.
			float value = AxisReader.GetInstance().GetAxis(entry.Key);
			if (value != 0f)
			{
				_inputData.SetAxis((CharacterInputAxis)entry.Value, value);
			}
		}
		// Checked after polling, so FIRE_1 is forced to 0 while simulation input is disabled, even
		// if a key reported a value.
		if (!InputService.IsInputEnabled(InputMask.UserInputCategory.SimulationInputAxis, 0))
		{
			_inputData.SetAxis(CharacterInputAxis.FIRE_1, 0f);
		}
		_inputHandlers(_inputData);
	}
}
