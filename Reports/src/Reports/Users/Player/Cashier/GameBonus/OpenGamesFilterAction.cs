/*
 * Is enabled only for a game bonus that has an access rule id. It loads that rule from the bonus's
 * server and opens it without the flag that the editing actions pass.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus
{
    /// <summary>
    /// Opens, read-only, the games filter of the selected game bonus: the access rule that names
    /// the games the bonus is played in.
    /// </summary>
    internal class OpenGamesFilterAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Open games filter";
        }

        protected override string Permission
        {
            get { return "Game bonuses (Server Explorer)"; }
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            // A bonus without an access rule id has no games filter to open, so the action stays
            // disabled.
            return ((BLGameBonus)selectedObject).AccessRuleId != null;
        }

        protected override async void Execute(BLBase selectedObject)
        {
            var bonus = (BLGameBonus)selectedObject;
            // The id is wrapped in a one-element GUID array, which the get-rules method takes as
            // its single parameter.
            AsyncCallEventArgs loaded = await SimplifiedServiceCall.CallAsync(MethodIdCM.GET_USER_ACCESS_RULES, bonus.Server,
                new object[] { new[] { TLConverter.PrepareGuid(bonus.AccessRuleId) } }, new[] { typeof(BLAccessRule) });
            // A failed load or an empty answer opens nothing and shows no message.
            BLAccessRule rule = loaded.IsLoaded ? loaded.Objects.OfType<BLAccessRule>().FirstOrDefault() : null;
            if (rule != null)
            {
                OpenObjectManager.Instance.OpenObject(rule);
            }
        }
    }
}
