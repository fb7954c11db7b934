/*
 * Describes the game bonus exchanges report: BLGameBonusExchanges rows loaded through the game
 * bonus exchanges method id and filtered by BLGameBonusExchangeFilter. It overrides only the five
 * core members and no action members, so those keep the base class values.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.GameBonusExchanges;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
    /// <summary>
    /// Descriptor is used to display a list of all game bonus exchanges in the view.
    /// </summary>
    public class GameBonusExchangeDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "Game bonus exchanges"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_GAME_BONUS_EXCHANGES; }
        }

        public override System.Type TargetObjectType
        {
            get { return typeof(BLGameBonusExchanges); }
        }

        public override System.Type FilterReportType
        {
            get { return typeof(BLGameBonusExchangeFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            // Builds a new PermissionsInfo on each read, from a name that adds the Server Explorer
            // suffix to Title.
            get { return new PermissionsInfo("Game bonus exchanges (Server Explorer)"); }
        }
    }
}
