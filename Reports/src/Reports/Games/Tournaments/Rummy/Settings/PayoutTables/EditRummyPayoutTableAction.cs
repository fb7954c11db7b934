/*
 * Edit action for rummy payout tables. It keeps the caption, permission and state check of
 * EditPayoutTableAction and overrides only Execute, so the rummy action logic handles the edit.
 */
using System;
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.PayoutTables;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.PayoutTables;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.PayoutTables
{
    class EditRummyPayoutTableAction : EditPayoutTableAction
    {
        protected override void Execute(BLBase selectedObject)
        {
            // The selected row must be a BLPayoutTablesListItem, or the cast throws. The row's own
            // Server, StructureTypeId and Guid go to the logic, so the edit targets the server the
            // row came from.
            var selectedItem = (BLPayoutTablesListItem)selectedObject;
            var actionLogic = new RummyPayoutTableActionLogic(selectedItem.Server);
            actionLogic.Edit(selectedItem.StructureTypeId, selectedItem.Guid);
        }
    }
}
