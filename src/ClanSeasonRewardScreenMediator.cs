/*
 * Builds the clan season reward screen's GUI components from the objects its view holds: one
 * confirm button, one clan avatar image and six text labels. Each component is built through the
 * injected ComponentFactory, named, and then set up. Labels also get a data key after setup.
 * ComponentFactory must be injected before BuildRewardScreen is called.
 */
using Mothership;
using Robocraft.GUI;
using Svelto.IoC;
using UnityEngine;
internal sealed class ClanSeasonRewardScreenMediator
{
    private ServiceContainer _componentFactory;
    private IContainer _container;
    public ClanSeasonRewardScreenMediator()
    {
    }
    [Inject]
    internal ServiceContainer ComponentFactory
    {
        get
        {
            return this._componentFactory;
        }
        private set
        {
            this._componentFactory = value;
        }
    }
    [Inject]
    internal IContainer Container
    {
        private get
        {
            return this._container;
        }
        set
        {
            this._container = value;
        }
    }
    public void BuildRewardScreen(ClanSeasonRewardScreenView view, GUIScreenRoot screenTransform)
    {
        // The confirm button is built with a null parent, unlike every other component here, which
        // is parented to screenTransform.
        GUIComponentController componentController = this.ComponentFactory.Build(GUIComponentType.Button, null, view.confirmButton, false);
        componentController.GUIComponent.ComponentName(ClanSeasonRewardScreenComponentNames.CONFIRM_BUTTON_NAME);
        componentController.GUIComponent.SetupComponent();
        componentController = this.ComponentFactory.Build(GUIComponentType.Image, screenTransform, view.clanAvatar, false);
        componentController.GUIComponent.ComponentName(ClanSeasonRewardScreenComponentNames.CLAN_AVATAR_NAME);
        componentController.GUIComponent.SetupComponent();
        (componentController.GUIComponent as IGUIImage).SetImageShiftDir(2);
        // Data keys are passed as 0, 3, 4, 5 and 6, then 1 for the clan name, which is built last;
        // key 2 is not used here.
        this.BuildLabel(view.clanSeasonLabel, screenTransform, 0, ClanSeasonRewardScreenComponentNames.CLAN_SEASON_LABEL_NAME);
        this.BuildLabel(view.robitsLabel, screenTransform, 3, ClanSeasonRewardScreenComponentNames.ROBITS_REWARD_LABEL_NAME);
        this.BuildLabel(view.personalSeasonExperienceLabel, screenTransform, 4, ClanSeasonRewardScreenComponentNames.PERSONAL_SEASON_EXPERIENCE_LABEL);
        this.BuildLabel(view.averageSeasonExperienceLabel, screenTransform, 5, ClanSeasonRewardScreenComponentNames.AVERAGE_SEASON_EXPERIENCE_LABEL);
        this.BuildLabel(view.totalSeasonExperienceLabel, screenTransform, 6, ClanSeasonRewardScreenComponentNames.TOTAL_SEASON_EXPERIENCE_LABEL);
        this.BuildLabel(view.clanNameLabel, screenTransform, 1, ClanSeasonRewardScreenComponentNames.CLAN_NAME_LABEL_NAME);
    }
    private void BuildLabel(GameObject labelObject, GUIScreenRoot screenTransform, int dataKey, string componentName)
    {
        GUIComponentController labelController = this.ComponentFactory.Build(GUIComponentType.TextLabel, screenTransform, labelObject, false);
        labelController.GUIComponent.ComponentName(componentName);
        labelController.GUIComponent.SetupComponent();
        (labelController.GUIComponent as TextLabelComponent).SetDataKey(dataKey);
    }
}
