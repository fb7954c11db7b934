/*
 * Adds a "Close table" action for a rummy table row that is still open. It asks the user to
 * confirm, with an option to force, and then sends the close request to the row's server without
 * waiting.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.TablesHistory
{
    internal class CloseRummyTableAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Close table";
        }

        protected override string Permission
        {
            get { return "Close Rummy table (Server Explorer)"; }
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            BLRummyTable table = (BLRummyTable)selectedObject;
            // A table whose finish date is still DateTime.MinValue has not finished, so the action
            // is enabled only for such rows.
            return table.FinishDate == System.DateTime.MinValue;
        }

        protected override void Execute(BLBase selectedObject)
        {
            CloseTableForm form = new CloseTableForm() { Text = GetCaption(), Message = Resources.QUESTION_CLOSE_TABLE };
            if (System.Windows.Forms.DialogResult.Cancel == form.ShowDialog())
                return;
            MethodId methodId = MethodIdCM.CLOSE_RUMMY_TABLE;
            // Sends both the selected row and the form's force choice as the method arguments.
            CasinoServiceMethodCall call =
                new CasinoServiceMethodCall(methodId, new object[] { selectedObject, form.IsForced }, selectedObject.Server);
            call.StartAsync();
    	}
    }
}
