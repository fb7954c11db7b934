using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status
{
    /// <summary>
    /// Asks the user to confirm the change (and, for a lock or restriction, its end), sends it and
    /// reloads the report.
    /// </summary>
    internal class ChangePlayerStatusActionLogic
    {
        private readonly ChangePlayerStatusBean bean;
        private readonly IServer server;
        private readonly IReportContext reportContext;

        public ChangePlayerStatusActionLogic(ChangePlayerStatusBean bean, IServer server, IReportContext reportContext)
        {
            this.bean = bean;
            this.server = server;
            this.reportContext = reportContext;
        }

        /// <summary>
        /// A player can take the action's status while enabled and not already in it.
        /// </summary>
        public static bool CanChange(BLPlayerSummaryInfo player, ChangePlayerStatusBean.ActionTypes actionType)
        {
            return UserHelper.IsPlayerEnabled(player) && player.Status != new ChangePlayerStatusBean(actionType, new BLBaseGUID[0]).TargetStatus;
        }

        public void Call()
        {
            using (var form = new ChangePlayerStatusForm(bean))
            {
                if (form.ShowDialog() != DialogResult.OK)
                    return;
            }

            SimplifiedServiceCall.AsyncCall(bean.MethodId, server, new object[] { bean.CreateTransport() }, SaveCompleted);
        }

        private void SaveCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
                reportContext?.ReloadReport();
        }
    }
}
