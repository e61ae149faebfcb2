/*
 * Menu state for the screen where a code is entered. It opens the screen and fires shown listeners
 * on navigation. SubmitCode sends the code to the token service and covers the screen with a
 * loading overlay. A successful token hides the overlay and asks the user to confirm by the
 * token's friendly name. The confirm action parses the payload as JSON and passes it to the
 * validation service. A failed token only removes the overlay.
 */
using Svelto.Factories;
using Svelto.IoC;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

sealed class EnterCodeScreenController : Svelto.ES.Legacy.IComponent, IMainMenuState
{
    [Inject]
    public IGameObjectFactory GameObjectFactory { private get; set; }
    [Inject]
    public HoardTokenService CodeRepository { private get; set; }
    [Inject]
    public WebRequestService CodeValidator { private get; set; }

    /// <summary>
    /// Starts as an empty lambda, so GetNavigationModel can invoke it with no listeners. After
    /// every added listener is removed, the no-op remains.
    /// </summary>
    private Action _activateScreenAction = () => { };

    GameObject _genericLoadingScreen;

    public GuiScreens GetCurrentScreen()
    {
        return GuiScreens.EnterCodeScreen;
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

    /// <summary>
    /// Synchronized on the instance, so concurrent add and remove calls cannot lose a delegate
    /// combination.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddShownListener(Action value)
    {
        _activateScreenAction += value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveShownListener(Action value)
    {
        _activateScreenAction -= value;
    }

    /// <summary>
    /// GetNavigationModel and Hide use this without a null check, so it must be assigned before
    /// navigation. IsInputBlocked treats null as not blocking.
    /// </summary>
    public EnterCodeScreen codeScreen;

    public NavigationModel GetNavigationModel()
    {
        codeScreen.Show();
        _activateScreenAction();
        return NavigationModel.Default;
    }

    public bool Hide()
    {
        codeScreen.Hide();
        return true;
    }

    public bool IsInputBlocked()
    {
        if (codeScreen == null) return false;
        return codeScreen.IsActive();
    }

    /// <summary>
    /// Enter code on username textfield
    /// </summary>
    /// <param name="code">code of Hoard to enter</param>
    public void SubmitCode(string code)
    {
        // Registers both callbacks before the overlay is shown, and returns before either callback
        // runs.
        CodeRepository.RequestTokenFromCode(code, OnTokenResult, OnTokenFail);

        ShowGenericLoadingScreen();

        // remove focus of text input
        if (UICamera.selectedObject != null)
        {
            UIInput input = UICamera.selectedObject.GetComponent<UIInput>();
            if (input != null)
            {
                input.isSelected = false;
                UICamera.selectedObject = null;
            }
        }
    }

    /// <summary>
    /// On server response with token
    /// </summary>
    void OnTokenResult(TokenResult result)
    {
        HideGenericLoadingScreen();
        
        codeScreen.Confirm(() =>
        {
            // The `as` cast yields null when the payload is not a JSON object, and that null is
            // what the validator receives.
            CodeValidator.ValidateCodeMarketingCrateKeys(RoboCraft.MiniJSON.Json.Deserialize(result.Payload()) as Dictionary<string, object>, () =>
                                                                {
                                                                    
                                                                });
        }, result.FriendlyName());


        // Posted as soon as the token arrives, not from the confirm action, so it plays whether or
        // not the user confirms.
        Fabric.EventManager.Instance.PostEvent("ValidCode", Fabric.EventAction.PlaySound, null, codeScreen.gameObject);
    }

    /// <summary>
    /// On server response with fail token
    /// </summary>
    void OnTokenFail()
    {
        HideGenericLoadingScreen();
    }

    /// <summary>
    /// Show generic loading screen
    /// </summary>
    private void ShowGenericLoadingScreen()
    {
        // Builds the overlay only when none exists, so repeated submits while one is showing add
        // no second overlay.
        if (_genericLoadingScreen == null)
        {
            _genericLoadingScreen = GameObjectFactory.Build("Mothership_Templates/GenericLoadingScreen");

            _genericLoadingScreen.name = "_GenericLoadingScreen";
            _genericLoadingScreen.GetComponent<GenericLoadingScreen>().text = StringTableBase<StringTable>.Instance.GetString("ConnectingForLoadTipStringID");
            _genericLoadingScreen.SetActive(true);
        }
    }

    /// <summary>
    /// Destroy generic loadingscreen
    /// </summary>
    private void HideGenericLoadingScreen()
    {
        // Unity's overloaded null check treats a destroyed object as null. The field is not
        // cleared, so the next ShowGenericLoadingScreen sees null and builds a fresh overlay.
        if (_genericLoadingScreen)
        {
            GameObject.Destroy(_genericLoadingScreen);
        }
    }
}
