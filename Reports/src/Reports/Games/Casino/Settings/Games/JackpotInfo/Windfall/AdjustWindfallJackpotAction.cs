/*
 * A single-selection action for a selected windfall. It hands the windfall's settings id and the
 * selection's server to WindfallJackpotActionLogic, which does the work. Its permission comes from
 * GetPermissions rather than from a Permission property.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Windfall
{
    /// <summary>
    /// Opens the pot adjustment dialog of the jackpot of the windfall's setting.
    /// </summary>
    internal class AdjustWindfallJackpotAction : SingleSelectionAction
    {
        public override string GetCaption() => "Windfall pot adjustment";

        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo("Windfall pot adjustment (Windfall Explorer)");
        }

        protected override void Execute(BLBase selectedObject)
        {
            // The selection is cast to BLPokerWindfallInfo; any other type throws an
            // InvalidCastException.
            var windfall = (BLPokerWindfallInfo)selectedObject;
            new WindfallJackpotActionLogic(selectedObject.Server).Call(windfall.SettingsId);
        }
    }
}
