/*
 * Server-tree action that starts creating a rummy payout table. For the server the action runs on,
 * it builds a RummyPayoutTableActionLogic and calls Create with a new, empty list of BLBaseGUID
 * type ids.
 */
using System.Collections.Generic;
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.PayoutTables;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.PayoutTables
{
    class CreateRummyPayoutTableAction : ServerTreeAction
    {
        public override string GetCaption() => "Create rummy payout table";

        protected override string Permission => "Create Rummy payout table";

        protected override void Execute(IServer server)
        {
            // A new logic object is made on every run and bound to the server passed to Execute,
            // so nothing carries over between runs.
            var actionLogic = new RummyPayoutTableActionLogic(server);
            actionLogic.Create(new List<BLBaseGUID>());
        }
    }
}
