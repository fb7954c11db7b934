/*
 * Asks for confirmation with the rule's name, then tells the rule's own server to set it active.
 * Any answer but Yes leaves the rule unchanged.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    /// <summary>
    /// Activates the selected access rule after the admin confirms; each user type's action names
    /// its own permission.
    /// </summary>
    internal abstract class ActivateAccessRuleAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Activate access rule";
        }

        protected override void Execute(BLBase selectedObject)
        {
            // The cast expects the selection to be an access rule item, and any other type throws
            // InvalidCastException.
            var rule = (BLAccessRuleItem)selectedObject;
            if (MessageHelper.ShowQuestionMessage($"Activate access rule '{rule.Name}'?") != DialogResult.Yes)
                return;
            // The flag true turns the rule on, and BLAccessRuleItem as the result type refers the
            // answer to the access rule rows.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_USER_ACCESS_RULE_ACTIVE, rule.Server,
                new object[] { TLConverter.PrepareGuid(rule.Guid), true }, typeof(BLAccessRuleItem));
        }
    }
}
