/*
 * Describes the tournament money adjustments report: BLTournamentMoneyAdjustment rows loaded
 * through the tournament money adjustments method id and filtered by
 * BLTournamentMoneyAdjustmentFilter. These types come from the poker satellite tournament cashier
 * namespace. It declares no actions.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Cashier.TM_Adjustments;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
    /// <summary>
    /// Descriptor is used to display the list of all adjustments done to the tournament money.
    /// </summary>
    public class TournamentMoneyAdjustmentsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "Player TM adjustments"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_TOURNAMENT_MONEY_ADJUSTMENTS; }
        }

        public override System.Type TargetObjectType
        {
            get { return typeof(BLTournamentMoneyAdjustment); }
        }

        public override System.Type FilterReportType
        {
            get { return typeof(BLTournamentMoneyAdjustmentFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            // The permission name drops the "Player" prefix that Title carries, so the two strings
            // are independent.
            get { return new PermissionsInfo("TM adjustments (Server Explorer)"); }
        }
    }
}
