/*
 * Opens captcha history for a rummy row that has captcha data and passes that row's Guid and
 * server to the base action.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.TablesHistory
{
    class ViewCaptchaHistoryRummyTableAction : ViewCaptchaHistoryTableHandAction
    {
        protected override Boolean CheckState(BLBase selectedObject)
        {
            // The selected row is cast to BLPlayerRummyTable, not BLRummyTable.
            BLPlayerRummyTable table = (BLPlayerRummyTable)selectedObject;
            return table.HasCaptcha;
        }

        protected override void Execute(BLBase selectedObject)
        {
            Execute(selectedObject.Guid, selectedObject.Server);
        }
    }
}
