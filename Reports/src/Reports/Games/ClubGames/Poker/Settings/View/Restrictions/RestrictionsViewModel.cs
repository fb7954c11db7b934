using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Password;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Password;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Restrictions
{
    /// <summary>
    /// Who may sit and chat at the group's tables: the players' access rule (with the access rules
    /// feature), the rule for coming back to a table, whether a table is hidden from players who do
    /// not pass the rule, who may chat, and the tables' password.
    /// </summary>
    internal class RestrictionsViewModel : BasePokerTableGroupViewModel
    {
        private IReadOnlyList<BLAccessRuleItem> accessRules = new BLAccessRuleItem[0];
        private BLBaseGUID accessRuleId;
        private BLBaseGUID reconnectionAccessRuleId;
        private bool hideTable;
        private BLBaseGUID chatAccessibility;

        public RestrictionsViewModel(IMessenger messenger, TableGroupFeatureManagerService featureManagerService, PlayerAccessRuleNavigationService accessRuleNavigationService, PasswordService passwordService, RestrictionsService restrictionsService, PasswordAdditionalViewModel passwordViewModel)
        {
            AccessRulesVisible = featureManagerService.AccessRulesFeatureEnabled;
            AccessRuleNavigationService = accessRuleNavigationService;
            ChatAccessibilities = restrictionsService.GetChatAccessibilities();
            PasswordViewModel = passwordViewModel;
        }

        public bool AccessRulesVisible { get; }

        /// <summary>
        /// What the view needs to open a rule, or to create one, for the areas of the group.
        /// </summary>
        public PlayerAccessRuleNavigationService AccessRuleNavigationService { get; }

        public IReadOnlyDictionary<BLBaseGUID, string> ChatAccessibilities { get; }

        public PasswordAdditionalViewModel PasswordViewModel { get; }

        /// <summary>
        /// The rules that can be chosen.
        /// </summary>
        public IReadOnlyList<BLAccessRuleItem> AccessRules
        {
            get => accessRules;
            private set => SetPropertyValue(ref accessRules, value);
        }

        public BLBaseGUID AccessRuleId
        {
            get => accessRuleId;
            set => SetPropertyValue(ref accessRuleId, value);
        }

        public BLBaseGUID ReconnectionAccessRuleId
        {
            get => reconnectionAccessRuleId;
            set => SetPropertyValue(ref reconnectionAccessRuleId, value);
        }

        public bool HideTable
        {
            get => hideTable;
            set => SetPropertyValue(ref hideTable, value);
        }

        public BLBaseGUID ChatAccessibility
        {
            get => chatAccessibility;
            set => SetPropertyValue(ref chatAccessibility, value);
        }

        /// <summary>
        /// The rules offered; none when the access rules feature is off.
        /// </summary>
        public void SetAccessRules(IReadOnlyList<BLAccessRuleItem> rules)
        {
            AccessRules = rules ?? new BLAccessRuleItem[0];
        }

        public override void SetDefault()
        {
            foreach (BLBaseGUID first in ChatAccessibilities.Keys)
            {
                ChatAccessibility = first;
                break;
            }
        }

        public override void SetSettings(PokerTableGroupSetting pokerTableGroupSetting)
        {
            AccessRuleId = pokerTableGroupSetting.AccessRuleId;
            ReconnectionAccessRuleId = pokerTableGroupSetting.ReconnectionAccessRuleId;
            HideTable = pokerTableGroupSetting.HideTable;
            ChatAccessibility = pokerTableGroupSetting.ChatAccessibility;
            PasswordViewModel.SetPassword(pokerTableGroupSetting.Password);
        }

        public override void SetEditMode()
        {
            PasswordViewModel.SetEditMode(isEditMode: true);
        }

        public override void SetViewMode()
        {
            base.SetViewMode();
            PasswordViewModel.IsReadOnly = true;
        }

        /// <summary>
        /// Without the access rules feature the group keeps the rules it had.
        /// </summary>
        public override void Save(PokerTableGroupSetting pokerTableGroupSetting)
        {
            if (AccessRulesVisible)
            {
                pokerTableGroupSetting.AccessRuleId = AccessRuleId;
                pokerTableGroupSetting.ReconnectionAccessRuleId = ReconnectionAccessRuleId;
                pokerTableGroupSetting.HideTable = HideTable;
            }

            pokerTableGroupSetting.ChatAccessibility = ChatAccessibility;
            pokerTableGroupSetting.Password = PasswordViewModel.GetPassword();
        }

        public override bool Validate()
        {
            return base.Validate() & PasswordViewModel.Validate();
        }
    }
}
