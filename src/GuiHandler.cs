using System;
using System.Collections.Generic;

/// <summary>
/// Shows one main menu screen at a time, and at most one screen over it. A screen with a state
/// is asked first; a state that cancels keeps the current screen up. Leaving a screen closes the
/// dialogs that hold the focus over it; each screen shown is told to the screen-change listeners.
/// </summary>
internal sealed class GuiHandler : ScreenNavigation
{
	[Svelto.IoC.Inject]
	internal StyleApplier Styles { private get; set; }

	private readonly Dictionary<GuiScreens, IMainMenuState> _states = new Dictionary<GuiScreens, IMainMenuState>();
	private GuiScreens _current;
	private ShortCutMode _shortCutMode;
	private GuiScreens _previous;
	private ShortCutMode _previousShortCutMode;
	private IMainMenuState _overlay;
	private readonly List<IImplementGuiFocus> _focus = new List<IImplementGuiFocus>();
	private Action _onScreenChanged;
	private Action<GuiScreens> _onScreenOpened = delegate { };
	internal bool menuEnabled = true;

	public void AddState(IMainMenuState state)
	{
		_states[state.GetCurrentScreen()] = state;
	}

	public GuiScreens CurrentScreen()
	{
		return _current;
	}

	public ShortCutMode CurrentShortCutMode()
	{
		return _shortCutMode;
	}

	public void ShowScreen(GuiScreens screen)
	{
		IMainMenuState next;
		_states.TryGetValue(screen, out next);
		if (next != null && next.GetNavigationModel() == NavigationModel.Cancelled)
		{
			return;
		}
		if (screen != _current)
		{
			foreach (IImplementGuiFocus dialog in _focus.ToArray())
			{
				dialog.RequestClose();
			}
			IMainMenuState previous;
			if (_states.TryGetValue(_current, out previous))
			{
				previous.Hide();
			}
			_previous = _current;
			_previousShortCutMode = _shortCutMode;
		}
		_current = screen;
		if (next != null)
		{
			_shortCutMode = next.GetShortCutMode();
			Styles.SetStyle(next.GetViewStyle());
		}
		if (_onScreenChanged != null)
		{
			_onScreenChanged();
		}
		_onScreenOpened(screen);
	}

	public void AddOnScreenOpened(Action<GuiScreens> subscriber)
	{
		_onScreenOpened += subscriber;
	}

	public void RemoveOnScreenOpened(Action<GuiScreens> subscriber)
	{
		_onScreenOpened -= subscriber;
	}

	public string GetCurrentScreenName()
	{
		return _current.ToString();
	}

	public bool IsScreenOpen()
	{
		return _states.ContainsKey(_current);
	}

	/// <summary>
	/// Screens change at once, with no transition.
	/// </summary>
	public bool IsTransitioning()
	{
		return false;
	}

	public bool IsScreenVisible(GuiScreens screen)
	{
		return screen == _current || (_overlay != null && _overlay.GetCurrentScreen() == screen);
	}

	public void Refresh()
	{
		ShowScreen(_current);
	}

	public void SetMenuEnabled(bool enabled)
	{
		menuEnabled = enabled;
	}

	public void SetShortCutMode(ShortCutMode mode)
	{
		_shortCutMode = mode;
	}

	public void AddScreenChangedListener(Action onScreenChanged)
	{
		_onScreenChanged += onScreenChanged;
	}

	public void RemoveScreenChangedListener(Action onScreenChanged)
	{
		_onScreenChanged -= onScreenChanged;
	}

	public void AddFocus(IImplementGuiFocus dialog)
	{
		_focus.Add(dialog);
	}

	public void RemoveFocus(IImplementGuiFocus dialog)
	{
		_focus.Remove(dialog);
	}

	public void HideScreen(GuiScreens screen)
	{
		IMainMenuState state;
		if (_states.TryGetValue(screen, out state))
		{
			state.Hide();
		}
	}

	public void SetOverlayScreen(GuiScreens screen)
	{
		_overlay = _states[screen];
	}

	/// <summary>
	/// With hide set, the screen that was over the current one is hidden too; if it was the current
	/// one, the screen shown before it is current again, with its shortcut mode.
	/// </summary>
	public void CloseOverlayScreen(bool hide)
	{
		if (_overlay != null && hide)
		{
			_overlay.Hide();
			if (_overlay.GetCurrentScreen() == _current)
			{
				_current = _previous;
				_shortCutMode = _previousShortCutMode;
			}
		}
		_overlay = null;
	}
}
