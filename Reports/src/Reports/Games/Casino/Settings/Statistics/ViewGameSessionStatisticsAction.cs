/*
 * Sends the selected session's Guid with GET_GAME_SESSION_STATISTICS. When the reply arrives, the
 * first returned object, built as BLGameStatistics, opens through OpenObjectManager, and Execute
 * returns before that happens.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics
{
    /// <summary>
    /// Asks the server for the selected game session's statistics and shows them.
    /// </summary>
    internal class ViewGameSessionStatisticsAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "View game session statistics";
        }

        protected override string Permission => "View casino game session statistics";

        protected override void Execute(BLBase selectedObject)
        {
            var call = new CasinoServiceMethodCall(MethodIdCM.GET_GAME_SESSION_STATISTICS, new object[] { selectedObject.Guid }, typeof(BLGameStatistics), selectedObject.Server);
            // Only the first returned object is opened. The selection is not cast, so any selected
            // object with a Guid is accepted.
            call.CallCompleted += sender => OpenObjectManager.Instance.OpenObject((BLBase)sender.ReturnedObjects[0]);
            call.StartAsync();
        }
    }
}
