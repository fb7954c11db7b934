using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    /// <summary>
    /// The list of access rules from which an editor picks one filter rule, or none; a rule chosen
    /// before the list came, or missing from it, keeps its id.
    /// </summary>
    internal class AccessRuleSingleSelectionViewModel : BaseViewModel
    {
        private IReadOnlyList<BLAccessRuleItem> rules = new BLAccessRuleItem[0];
        private BLBaseGUID selectedRuleId;

        public IReadOnlyList<BLAccessRuleItem> Rules
        {
            get => rules;
            private set => SetPropertyValue(ref rules, value);
        }

        public BLAccessRuleItem SelectedRule
        {
            get => Rules.FirstOrDefault(rule => Equals(rule.Guid, selectedRuleId));
            set => SelectedRuleId = value?.Guid;
        }

        public BLBaseGUID SelectedRuleId
        {
            get => selectedRuleId;
            set
            {
                SetPropertyValue(ref selectedRuleId, value);
                OnPropertyChanged(nameof(SelectedRule));
            }
        }

        public void SetRules(IReadOnlyList<BLAccessRuleItem> accessRules)
        {
            Rules = accessRules ?? new BLAccessRuleItem[0];
            OnPropertyChanged(nameof(SelectedRule));
        }
    }
}
