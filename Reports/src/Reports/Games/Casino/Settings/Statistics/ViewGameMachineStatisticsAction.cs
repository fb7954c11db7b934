/*
 * Sends the selected machine's Guid with GET_SLOT_MACHINE_STATISTICS. When the reply arrives, the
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
    /// Asks the server for the selected game machine's statistics and shows them.
    /// </summary>
    internal class ViewGameMachineStatisticsAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "View game machine statistics";
        }

        protected override string Permission => "View casino game machine statistics";

        protected override void Execute(BLBase selectedObject)
        {
            var call = new CasinoServiceMethodCall(MethodIdCM.GET_SLOT_MACHINE_STATISTICS, new object[] { selectedObject.Guid }, typeof(BLGameStatistics), selectedObject.Server);
            // Only the first returned object is opened, and any others are ignored. The selection
            // is never cast, so any selected object with a Guid is accepted.
            call.CallCompleted += sender => OpenObjectManager.Instance.OpenObject((BLBase)sender.ReturnedObjects[0]);
            call.StartAsync();
        }
    }
}
