/*
 * Runs the clan search tab on top of a SearchClansService. CreateService must run before BindView,
 * which binds the view to the service and starts the first fetch. Messages from the view are
 * matched by originator name and trigger a default listing, a text search, or opening a clan. Each
 * fetch first shows a loading overlay, which the success or error callback hides. A successful
 * load tells the clan list to refresh, and an error shows a retry dialog. Keyboard shortcuts are
 * blocked while the view has focus and restored when it loses focus.
 */
using System;
using Mothership;
using Robocraft.GUI;
using Svelto.IoC;
using Svelto.ServiceLayer;

internal sealed class ClanSearchTab : ClanTabBase
{
    /// <summary>
    /// Created by CreateService; BindView, the social-message handler and every fetch use it, so it
    /// is null until CreateService has run.
    /// </summary>
    private SearchClansService _service;
    /// <summary>
    /// Latest search text, replaced on each change message; it stays null until the first change
    /// arrives.
    /// </summary>
    private string _searchText;
    /// <summary>
    /// Shortcut mode saved on focus so OnUnfocus can put it back.
    /// </summary>
    private ShortCutMode _previousShortCutMode;

    [Inject]
    internal SearchClansViewBinder SectionViews { private get; set; }

    [Inject]
    internal IServiceRelations ServiceFactory { private get; set; }

    [Inject]
    internal DialogService Loading { private get; set; }

    [Inject]
    internal SocialMessageSender SocialMessenger { private get; set; }

    [Inject]
    internal ScreenStateService ShortCutService { private get; set; }

    public override ClanSectionType GetSectionType()
    {
        return ClanSectionType.SearchClan;
    }

    public override void HandleGenericMessage(GenericComponentMessage message)
    {
        switch (message.Message)
        {
            case MessageType.ButtonClicked:
                if (message.Originator == StringTable2.GetString(302710463))
                {
                    this.FetchDefaultClans();
                }
                if (message.Originator == StringTable2.GetString(302710348))
                {
                    this.SearchClans();
                }
                break;
            case MessageType.ButtonWithinListClicked:
                if (message.Originator == StringTable2.GetString(302710355) && message.Message == MessageType.ButtonWithinListClicked)
                {
                    // Each list button carries a ClanEntry, whose id and name pick the clan to
                    // open.
                    ClanList.ClanEntry data = message.Data.UnpackData<ClanList.ClanEntry>();
                    this.OpenClan(data.id, data.name);
                }
                break;
            case MessageType.TextEntrySubmitted:
                if (message.Originator == StringTable2.GetString(302710368))
                {
                    this.SearchClans();
                }
                break;
            case MessageType.TextEntryChanged:
                if (message.Originator == StringTable2.GetString(302710368))
                {
                    this._searchText = message.Data.UnpackData<string>();
                }
                break;
            case MessageType.OnFocus:
                // The current mode is saved before blocking keyboard input, so unfocusing restores
                // whatever was active before, not a fixed mode.
                this._previousShortCutMode = this.ShortCutService.CurrentShortCutMode();
                this.ShortCutService.SetShortCutMode(ShortCutMode.NoKeyboardInputAllowed);
                break;
            case MessageType.OnUnfocus:
                this.ShortCutService.SetShortCutMode(this._previousShortCutMode);
                break;
        }
    }

    public override void OnSocialMessage(SocialMessage message)
    {
        // Reactivating the tab fetches again with the service's current search settings.
        if (message.messageDispatched == SocialMessageType.ActivateSearchClansTab)
        {
            this.Loading.ShowLoading(StringTable2.GetString(302694701), false);
            this._service.FetchClans(new Action(this.OnClansLoaded), new Action<ServiceBehaviour>(this.OnServiceError));
        }
    }

    public override void CreateService()
    {
        this._service = new SearchClansService(this.ServiceFactory);
    }

    public override void BindView(ClanSectionViewBase view)
    {
        this.SectionViews.Bind(view as SearchClansView, this._service);
        this.Loading.ShowLoading(StringTable2.GetString(302694701), false);
        this._service.FetchClans(new Action(this.OnClansLoaded), new Action<ServiceBehaviour>(this.OnServiceError));
    }

    private void OpenClan(int clanId, string clanName)
    {
        // Only the log uses the clan id; the messages below identify the clan by name.
        Utility.Console.Log(string.Concat(new object[] { StringTable2.GetString(302710398), clanId, StringTable2.GetString(302710722), clanName }));
        // First switches the social panel to the your-clan section and brings it to the top, then
        // sends the clan name so that section can be configured for it.
        this.SocialMessenger.Send(new SocialMessage(SocialMessageType.ChangeTabTypeAndBringToTop, string.Empty, new ChangeTabTypeData(0, ClanSectionType.YourClan)));
        this.SocialMessenger.Send(new SocialMessage(SocialMessageType.ConfigureYourClanData, clanName, null));
    }

    private void FetchDefaultClans()
    {
        this.Loading.ShowLoading(StringTable2.GetString(302694701), false);
        // Resets the service to its default list before fetching; the success callback for this
        // path also sets the list's scroll.
        this._service.UseDefaultList();
        this._service.FetchClans(new Action(this.OnDefaultClansLoaded), new Action<ServiceBehaviour>(this.OnServiceError));
    }

    private void SearchClans()
    {
        // Empty text is sent with the flag true and any other text with it false; a null text,
        // before any change message, takes the second branch because null does not equal
        // string.Empty.
        if (this._searchText == string.Empty)
        {
            this._service.SetSearch(string.Empty, true);
        }
        else
        {
            this._service.SetSearch(this._searchText, false);
        }
        this.Loading.ShowLoading(StringTable2.GetString(302694701), false);
        this._service.FetchClans(new Action(this.OnClansLoaded), new Action<ServiceBehaviour>(this.OnServiceError));
    }

    private void OnDefaultClansLoaded()
    {
        this.Loading.HideLoading(StringTable2.GetString(302694701));
        this.DispatchGenericMessage(new GenericComponentMessage(MessageType.RefreshData, StringTable2.GetString(302710355), string.Empty));
        // Only a default listing sends scroll value 1 after the refresh.
        this.DispatchGenericMessage(new GenericComponentMessage(MessageType.SetScroll, StringTable2.GetString(302710355), string.Empty, new GenericComponentValue(1f)));
    }

    private void OnClansLoaded()
    {
        this.Loading.HideLoading(StringTable2.GetString(302694701));
        this.DispatchGenericMessage(new GenericComponentMessage(MessageType.RefreshData, StringTable2.GetString(302710355), string.Empty));
    }

    private void OnServiceError(ServiceBehaviour behaviour)
    {
        this.Loading.HideLoading(StringTable2.GetString(302694701));
        string buttonText = StringTableBase<StringTable>.Instance.GetString(StringTable2.GetString(302651906));
        // Retry shows the loading overlay again before re-running the failed behaviour, so that
        // behaviour's callback can hide it; the alternative action is passed through unchanged.
        CallbackRegistry.ShowDialog(new ConfirmationDialog(behaviour.errorTitle, behaviour.errorBody, buttonText, behaviour.alternativeText, delegate()
        {
            this.Loading.ShowLoading(StringTable2.GetString(302694701), false);
            behaviour.MainBehaviour();
        }, behaviour.Alternative), null, true);
    }
}
