/*
 * Offers the exchange only when every selected game bonus is active. It then asks for a comment in
 * a memo dialog and sends that comment with all the selected ids in one exchange call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus
{
    /// <summary>
    /// Exchanges the selected active game bonuses, with the comment that the user gives; the
    /// reports of game bonuses reload.
    /// </summary>
    internal class ExchangeGameBonusAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return "Exchange game bonus";
        }

        protected override string Permission
        {
            get { return "Exchange game bonus (Server Explorer)"; }
        }

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            // The active status id is taken from the first selected object's server; First throws
            // InvalidOperationException on an empty list.
            BLBaseGUID active = SessionDataCache.Instance[selectedObjects.First().Server].Constants.GameBonusStatuses.Active;
            // Every selected object has to be a BLGameBonus. A single bonus with any other status,
            // for example two active bonuses and one that isn't, disables the action.
            return selectedObjects.Cast<BLGameBonus>().All(bonus => active.Equals(bonus.Status));
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            string comment;
            using (var form = new MemoEditForm { Text = GetCaption(), GroupText = "Comment" })
            {
                // Only Cancel stops here; any other result goes on with the memo text, which may
                // be empty.
                if (form.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                comment = form.MemoText;
            }
            // The comment goes through PrepareString, and the ids go as a GUID array, both in one
            // args object.
            var args = new TExchangeGameBonusesArgs
            {
                comment = TLConverter.PrepareString(comment),
                gameBonusIds = TLConverter.PrepareGUIDArray(selectedObjects)
            };
            SimplifiedServiceCall.AsyncCall(MethodIdCM.EXCHANGE_GAME_BONUSES, server, new object[] { args }, typeof(BLGameBonus));
        }
    }
}
