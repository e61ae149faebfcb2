/*
 * Shows an embedded web store inside a popup. Show displays a loading overlay and the store view,
 * then requests a sign-in token. On success, the returned URL loads in the browser, page-load and
 * error handlers are attached, and a coroutine watches for the sign-in completion address. Hide
 * reports whether that address was reached, hides the view, replaces the page, detaches the
 * handlers, hides the overlay and stops the sign-in routine. A failure notifies the close
 * listeners and shows an error dialog. Close listeners are held in one delegate that the close
 * button and failures both invoke.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using Svelto.Factories;
using Svelto.IoC;
using Svelto.Tasks;
using UnityEngine;
using ZenFulcrum.EmbeddedBrowser;

internal sealed class XsollaWebPopup : PopupViewBase
{
    [Inject]
    public ViewManager Views { private get; set; }

    [Inject]
    public IGameObjectFactory GameObjects { private get; set; }

    [Inject]
    internal DialogService Loading { private get; set; }

    public XsollaWebPopup(GameObject root)
    {
        // The view and its browser are found once among the root's children and reused for every
        // show.
        this.m_xsollaStoreView = root.GetComponentInChildren<Mothership.XsollaEmbeddedView>();
        // The lambda reads the field when clicked, so it calls whichever listeners are registered
        // at that moment.
        this.m_xsollaStoreView.CloseButtonClicked += delegate()
        {
            this.m_OnClosedInternal();
        };
        this.m_browser = this.m_xsollaStoreView.GetComponentInChildren<Browser>();
    }

    /// <summary>
    /// Synchronized locks on the instance, so adding and removing listeners cannot interleave
    /// between threads.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddCloseListener(Action listener)
    {
        this.m_OnClosedInternal += listener;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveCloseListener(Action listener)
    {
        this.m_OnClosedInternal -= listener;
    }

    void PopupViewBase.Show(string url)
    {
        this.ShowWaitingScreen();
        // The background stays transparent until the first page load makes it opaque in OnLoaded.
        this.m_xsollaStoreView.SetBackgroundTransparent();
        this.m_xsollaStoreView.gameObject.SetActive(true);
        // The Steam id is sent only for Steam sign-ins; any other sign-in sends 0.
        bool isUsingSteam = AuthenticationStatus.GetStatus().IsViaSteam();
        this.m_signInRoutine = new XsollaClient().FetchToken(Authentication.User.Instance().Username, isUsingSteam, isUsingSteam ? Steamworks.SteamUser.GetSteamID().m_SteamID : 0UL, Authentication.User.Instance().UserBuildNo, url, new Action<string, string>(this.OnAuthenticationCompleted), delegate(Exception error)
 {
     this.HandleAuthenticationFailed(error.Message);
 }
);
    }

    void PopupViewBase.Hide()
    {
        // Reports whether the page reached the completion address before the view is hidden.
        this.Views.SetStoreSignedIn(this.m_hasFinishedAuthenticating);
        this.m_xsollaStoreView.gameObject.SetActive(false);
        // Replacing the page with fixed HTML keeps the store page from staying loaded while the
        // view is hidden.
        this.m_browser.LoadHTML(StringTable2.GetString(302680448), null);
        this.m_xsollaStoreView.CloseButtonClicked -= this.m_OnClosedInternal;
        this.m_browser.onLoad -= this.OnLoaded;
        this.m_browser.onFetchError -= this.OnFetchError;
        this.m_browser.onCertError -= this.OnCertError;
        this.HideWaitingScreen();
        this.m_signInRoutine.Stop();
    }

    bool PopupViewBase.IsVisible()
    {
        return this.m_xsollaStoreView.gameObject.activeSelf;
    }

    private IEnumerator CheckOAuth()
    {
        // Checks once per frame while the view is active, and hiding the view ends the loop; once
        // set, the flag stays true until the next successful token fetch resets it.
        while (this.m_xsollaStoreView.gameObject.activeSelf)
        {
            if (this.m_browser.Url.Contains(StringTable2.GetString(302680555)))
            {
                this.m_hasFinishedAuthenticating = true;
            }
            yield return null;
        }
    }

    private void OnLoaded(JSONNode args)
    {
        this.m_xsollaStoreView.SetBackgroundOpaque();
    }

    private void OnFetchError(JSONNode args)
    {
        this.HandleAuthenticationFailed(string.Format(StringTable2.GetString(302680466), args.AsJSON));
    }

    private void OnCertError(JSONNode args)
    {
        this.HandleAuthenticationFailed(string.Format(StringTable2.GetString(302680491), args.AsJSON));
    }

    private void HandleAuthenticationFailed(string error)
    {
        // Listeners are notified before the error dialog is shown.
        this.m_OnClosedInternal();
        string message;
        // An empty message falls back to a default string key; either text is then looked up in
        // the string table.
        if (error != string.Empty)
        {
            message = error;
        }
        else
        {
            message = StringTable2.GetString(302680385);
        }
        CallbackRegistry.ShowDialog(new ConfirmationDialog(StringTableBase<StringTable>.Instance.GetString(StringTable2.GetString(302680422)), StringTableBase<StringTable>.Instance.GetString(message)), error, true);
    }

    private void ShowWaitingScreen()
    {
        this.Loading.ShowLoading(StringTable2.GetString(302680324), StringTableBase<StringTable>.Instance.GetString(StringTable2.GetString(302680343)), false);
    }

    private void HideWaitingScreen()
    {
        this.Loading.HideLoading(StringTable2.GetString(302680324));
    }

    private void OnAuthenticationCompleted(string token, string url)
    {
        Utility.Console.Log(StringTable2.GetString(302680361));
        // Reset so only a completion seen on this newly loaded page counts.
        this.m_hasFinishedAuthenticating = false;
        this.m_browser.LoadURL(url, true);
        // Handlers are attached only after a token arrives; Hide detaches the same three.
        this.m_browser.onLoad += this.OnLoaded;
        this.m_browser.onFetchError += this.OnFetchError;
        this.m_browser.onCertError += this.OnCertError;
        TaskRunner.Instance.Run(new Func<IEnumerator>(this.CheckOAuth));
    }

    /// <summary>
    /// Set by CheckOAuth and read by Hide.
    /// </summary>
    private bool m_hasFinishedAuthenticating;

    private ITaskRoutine m_signInRoutine;

    /// <summary>
    /// Starts as an empty delegate so it can be invoked before any listener is added.
    /// </summary>
    private Action m_OnClosedInternal = delegate()
    {
    };

    private Mothership.XsollaEmbeddedView m_xsollaStoreView;

    private Browser m_browser;
}
