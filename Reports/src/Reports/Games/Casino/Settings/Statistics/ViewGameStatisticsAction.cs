/*
 * Asks for a game's statistics by its name instead of by a Guid. The selection must be a
 * BLSlotGame, because the cast throws for anything else. The first returned object, built as
 * BLGameStatistics, opens when the reply arrives.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics
{
    /// <summary>
    /// Asks the server for the selected game's statistics, over all its sessions, and shows them.
    /// </summary>
    internal class ViewGameStatisticsAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "View game statistics";
        }

        protected override string Permission => "View casino game statistics";

        protected override void Execute(BLBase selectedObject)
        {
            var game = (BLSlotGame)selectedObject;
            // The request carries the game name and the fixed value false, and Execute returns
            // before the reply arrives.
            var call = new CasinoServiceMethodCall(MethodIdCM.GET_GAME_STATISTICS, new object[] { game.GameName, false }, typeof(BLGameStatistics), game.Server);
            call.CallCompleted += sender => OpenObjectManager.Instance.OpenObject((BLBase)sender.ReturnedObjects[0]);
            call.StartAsync();
        }
    }
}
