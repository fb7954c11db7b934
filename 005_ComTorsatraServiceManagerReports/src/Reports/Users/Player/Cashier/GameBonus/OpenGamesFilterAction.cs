using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus
{
    /// <summary>
    /// Shows the games filter of the selected game bonus: the access rule that names the games the
    /// bonus is played in, with its name and code.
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
            return ((BLGameBonus)selectedObject).AccessRuleId != null;
        }

        protected override async void Execute(BLBase selectedObject)
        {
            var bonus = (BLGameBonus)selectedObject;
            AsyncCallEventArgs loaded = await SimplifiedServiceCall.CallAsync(MethodIdCM.GET_USER_ACCESS_RULES, bonus.Server,
                new object[] { new[] { TLConverter.PrepareGuid(bonus.AccessRuleId) } }, null);
            TUserAccessRule rule = loaded.IsLoaded ? loaded.Objects.OfType<TUserAccessRule>().FirstOrDefault() : null;
            if (rule == null)
            {
                return;
            }
            using (var form = new MemoEditForm { Text = GetCaption(), GroupText = rule.name, MemoText = rule.ruleCode })
            {
                form.ShowDialog();
            }
        }
    }
}
