/*
 * Menu state for the loadout reorder screen. Tick opens it from build mode on a tapped input when
 * a feature toggle is on. SetView must supply the view, buttons and cursor before navigation.
 * Buttons report state changes here, and the handlers swap, pick up or delete items by item key,
 * with key 0 drawn as an empty slot. _changeWeapon and _oldWeaponIndex track a slot picked up by
 * SelectSlot. Grid and slot changes are sent to listener delegates.
 */
using Mothership;
using Svelto.IoC;
using Svelto.Ticker.Legacy;
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

sealed class WeaponReorderScreen : Svelto.ES.Legacy.IComponent, ITickable, IMainMenuState
{
    [Inject]
    internal LoacalLoadoutService SlotLookup { private get; set; }

    [Inject]
    internal GuiHandler ScreenNavigator { private get; set; }

    [Inject]
    internal IMachine InventoryProvider { private get; set; }

    [Inject]
    internal InputServiceManager InputService { private get; set; }

    public GuiScreens GetCurrentScreen()
    {
        return GuiScreens.ManageLoadoutScreen;
    }

    public TopBarStyle GetTopBarStyle()
    {
        return TopBarStyle.OffScreen;
    }

    public ShortCutMode GetShortCutMode()
    {
        return ShortCutMode.OnlyEsc;
    }

    public bool IsFullScreen()
    {
        return true;
    }

    public bool IsPopup()
    {
        return false;
    }

    public void SetLoading(bool loading)
    {
    }

    public bool IsMenuOpen()
    {
        return false;
    }

    public ViewStyle GetViewStyle()
    {
        return ViewStyle.Default;
    }

    NavigationModel IMainMenuState.GetNavigationModel()
    {
        // The grid is refreshed and highlighted before the view is shown.
        ShowReorderGrid();
        _view.Show();
        return NavigationModel.Default;
    }

    bool IMainMenuState.Hide()
    {
        // _deleteButton holds the last button that changed state, not only buttons in delete mode.
        if (_deleteButton != null)
            _deleteButton.CancelDelete();

        _weaponCursor.Deactivate();
        // Runs after the cursor is deactivated but reads _changeWeapon unchanged. A pending
        // pick-up is therefore still reported to slot listeners.
        OnCancelPress();
        _view.Hide();
        return true;
    }

    bool IMainMenuState.IsInputBlocked()
    {
        return IsActive();
    }

    private WeaponReorderView _view;

    /// <summary>
    /// Both delegates start with static no-op methods, so they can be invoked with no listeners.
    /// Removing every added listener leaves the no-op in place.
    /// </summary>
    private Action<WeaponReorderButton[]> _updateWeaponGridEvents = OnUpdateWeaponGrid;
    private Action<int> _weaponCursorEvents = OnWeaponCursorChanged;

    private WeaponReorderButton _deleteButton;
    private WeaponReorderCursor _weaponCursor;

    private WeaponReorderButton[] _reorderButtons;

    private int _oldWeaponIndex;
    /// <summary>
    /// True means no slot is held. SelectSlot clears it and WeaponSwitchActivated sets it again.
    /// </summary>
    private bool _changeWeapon = true;

    private bool IsActive()
    {
        // Before SetView runs, the screen counts as inactive.
        if (_view == null)
            return false;

        return _view.IsActive();
    }

    public void Tick(float deltaTime)
    {
        if (InputService.isActionTapped(InputMask.UserInputCategory.BuildModeInputAxis, 3) && FeatureToggles.GetInstance().IsEnabled(StringTable2.GetString(302660725)))
        {
            // && binds tighter than ||, so a tap opens the screen either from build mode with
            // build shortcuts, or from anywhere while the screen is already active.
            if (ScreenNavigator.CurrentScreen() == GuiScreens.BuildMode && ScreenNavigator.CurrentShortCutMode() == ShortCutMode.BuildShortCuts || IsActive())
                ScreenNavigator.ShowScreen(GuiScreens.ManageLoadoutScreen);
        }
    }

    public void SetView(WeaponReorderView weaponReorderView)
    {
        _view = weaponReorderView;
        _reorderButtons = weaponReorderView.buttons;
        _weaponCursor = weaponReorderView.weaponCursor;
    }

    public void SelectSlot(int oldWeaponIndex)
    {
        _changeWeapon = false;

        _oldWeaponIndex = oldWeaponIndex;
        // Shows the cursor with the picked slot's sprite and records the index for
        // WeaponSwitchActivated and OnCancelPress.
        _weaponCursor.ShowSpriteAndActivate(SlotLookup.GetWeaponSprite(_oldWeaponIndex));

        ScreenNavigator.SetOverlayScreen(GuiScreens.ManageLoadoutScreen);
    }

    public void OnSlotSwapped(int weaponIndex)
    {
        // The argument is drawn on the first button as an item key, so 0 shows that slot empty.
        UpdateButtonWeapon(_reorderButtons[0], weaponIndex);
        _updateWeaponGridEvents(_reorderButtons);
    }

    public void OnButtonPressed(ButtonType buttonType)
    {
        switch (buttonType)
        {
            case ButtonType.WeaponReorderDeleteConfirm:
                {
                    // Requires an earlier OnButtonStateChanged to have set _deleteButton. The view
                    // is then reloaded from the inventory, so it shows the result.
                    _weaponCursorEvents(_deleteButton.itemDescriptorKey);
                    UpdateWeaponView();

                    _view.HideConfirmDeleteDialog();
                } break;
            case ButtonType.Confirm:
                {
                    ScreenNavigator.CloseOverlayScreen(true);
                } break;
            case ButtonType.WeaponReorderDeleteCancel:
                {
                    _deleteButton.CancelDelete();
                    _view.HideConfirmDeleteDialog();
                }break;
        }
    }

    public void OnButtonStateChanged(WeaponReorderButton weaponReorderButton)
    {
        // Recorded for every state, so later delete confirms and cancels act on the most recent
        // button.
        _deleteButton = weaponReorderButton;
        switch (weaponReorderButton.buttonState)
        {
            case WeaponReorderButton.State.DeleteActivated:
                {
                    ShowReorderGrid(weaponReorderButton);
                } break;

            case WeaponReorderButton.State.WeaponCursorActivated:
                {
                    WeaponCursorActivated(weaponReorderButton);
                    _updateWeaponGridEvents(_reorderButtons);
                } break;

            case WeaponReorderButton.State.WeaponSwitchActivated:
                {
                    WeaponSwitchActivated(weaponReorderButton);
                } break;

            case WeaponReorderButton.State.WeaponDeleteActivated:
                {
                    WeaponDeleteActivated(weaponReorderButton);
                } break;
        }
    }

    private void WeaponDeleteActivated(WeaponReorderButton reorderButton)
    {
        var itemDescriptorKey = reorderButton.itemDescriptorKey;

        int category, size;
        CategoryUtil.ExtractCategoryAndSizeFromKey(itemDescriptorKey, out category, out size);
        // The string id is built from enum member names of the key's category and size.
        string description = StringTableBase<StringTable>.Instance.GetString(string.Format("ConfigurableItemDescription{0}Description{1}", (ItemCategory)category, (ItemSize)size));
        _view.ShowConfirmDeleteDialog(StringTableBase<StringTable>.Instance.GetReplaceString("ActivateConfigurableItemStringID", "ActivateConfigurableItemModifierStringID", description));
    }

    void WeaponSwitchActivated(WeaponReorderButton weaponSwitchButton)
    {
        // A held slot is dropped onto this button by drawing _oldWeaponIndex as its item key. The
        // pick-up state is then cleared.
        if (!_changeWeapon)
        {
            UpdateButtonWeapon(weaponSwitchButton, _oldWeaponIndex);
            _weaponCursor.Deactivate();
            _changeWeapon = true;
        }

        ShowReorderGrid(weaponSwitchButton);
    }    

    void WeaponCursorActivated(WeaponReorderButton weaponCursorButton)
    {
        var weaponIndex = weaponCursorButton.newIndex;
        // newIndex must lie within the button array, or the lookup throws.
        var buttonToMove = _reorderButtons[weaponIndex];

        // Both keys are read before either button is redrawn, so the swap uses the original
        // values. A cursor holding key A over a target holding key B leaves the target showing A
        // and the cursor showing B.
        var targetItemKey = buttonToMove.itemDescriptorKey;
        var cursorItemKey = weaponCursorButton.itemDescriptorKey;

        UpdateButtonWeapon(buttonToMove, cursorItemKey);
        UpdateButtonWeapon(weaponCursorButton, targetItemKey);

        ShowReorderGrid(buttonToMove);
    }

    void ShowReorderGrid()
    {
        UpdateWeaponView();
        ShowReorderGrid(null);

        // Index 0 is also the key UpdateButtonWeapon draws as empty.
        if (_oldWeaponIndex == 0)
        {
            _weaponCursor.Deactivate();
        }
    }

    void UpdateWeaponView()
    {
        var loadoutItems = InventoryProvider.CurrentProgress();

        // Reads exactly one loadout slot per button, by the same index.
        var itemCount = _reorderButtons.Length;
        for (int itemIndex = 0; itemIndex < itemCount; itemIndex++)
        {
            var itemKey = loadoutItems.GetItemDescriptorKeyByIndex(itemIndex);
            var reorderButton = _reorderButtons[itemIndex];
            reorderButton.index = itemIndex;
            reorderButton.itemDescriptorKey = itemKey;
            UpdateButtonWeapon(reorderButton, itemKey);
        }
    }

    void ShowReorderGrid(WeaponReorderButton selectedButton)
    {
        var itemCount = _reorderButtons.Length;

        for (int itemIndex = 0; itemIndex < itemCount; itemIndex++)
        {
            var button = _reorderButtons[itemIndex];
            // A null selection adopts the first button. With four buttons, button 0 is selected
            // and buttons 1 to 3 are cleared. A button that is not in the array leaves all of them
            // cleared, with no highlight.
            if (selectedButton == null)
            {
                selectedButton = button;
            }

            if (selectedButton == button)
            {
                selectedButton.ShowSelectedSlot(true);
                _view.HighlightButton(selectedButton.gameObject);
            }
            else
            {
                _reorderButtons[itemIndex].ShowSelectedSlot(false);
            }
        }
    }

    void UpdateButtonWeapon(WeaponReorderButton button, int itemDescriptorKey)
    {
        // Key 0 means an empty slot. Any other key is split into a category and size that pick the
        // title string and sprite.
        if (itemDescriptorKey == 0)
        {
            button.ShowEmptyWeaponSlot();
        }
        else
        {
            int category, size;
            CategoryUtil.ExtractCategoryAndSizeFromKey(itemDescriptorKey, out category, out size);
            var description = StringTableBase<StringTable>.Instance.GetString(string.Format("ItemType{0}Title{1}Description", (ItemCategory)category, (ItemSize)size));
            var weaponSprite = SlotLookup.GetWeaponSprite(category, size);

            button.ShowWeaponSlot(itemDescriptorKey, weaponSprite, description);
        }
    }

    private void OnCancelPress()
    {
        // With no slot held, grid listeners get the buttons. Otherwise slot listeners get the held
        // index. _changeWeapon is not reset here.
        if (_changeWeapon)
        {
            _updateWeaponGridEvents(_reorderButtons);
        }
        else
        {
            _weaponCursorEvents(_oldWeaponIndex);
        }
    }

    static void OnUpdateWeaponGrid(WeaponReorderButton[] weaponReorderButtons)
    {

    }

    static void OnWeaponCursorChanged(int weaponIndex)
    {

    }

    /// <summary>
    /// Synchronized on the instance, like the other three listener methods, so delegate updates are
    /// not lost to concurrent calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddButtonsListener(Action<WeaponReorderButton[]> value)
    {
        _updateWeaponGridEvents += value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveButtonsListener(Action<WeaponReorderButton[]> value)
    {
        _updateWeaponGridEvents -= value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddSlotListener(Action<int> value)
    {
        _weaponCursorEvents += value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveSlotListener(Action<int> value)
    {
        _weaponCursorEvents -= value;
    }
}
