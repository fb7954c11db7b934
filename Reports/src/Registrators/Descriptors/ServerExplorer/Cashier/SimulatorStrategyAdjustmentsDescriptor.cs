/*
 * Describes the simulator strategy adjustments report: BLSimulatorStrategyAdjustments rows loaded
 * through the GET_BOT_STRATEGIES_ADJUSTMENTS method id and filtered by
 * BLSimulatorStrategiesAdjusnmentFilter. Both types come from the bot strategy cashier namespace.
 * It declares no actions.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.Cashier.SimulatorStrategyAdjustments;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
    /// <summary>
    /// Descriptor is used to display the list of all adjustments done to the simulator strategies.
    /// </summary>
    public class SimulatorStrategyAdjustmentsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "Simulator strategy adjustments"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_BOT_STRATEGIES_ADJUSTMENTS;  }
        }

        public override System.Type TargetObjectType
        {
            get { return typeof(BLSimulatorStrategyAdjustments); }
        }

        public override System.Type FilterReportType
        {
            // typeof binds to the class name exactly as declared, so a rename of that class must
            // be carried here too.
            get { return typeof(BLSimulatorStrategiesAdjusnmentFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            // The permission name is Title plus the Server Explorer suffix.
            get { return new PermissionsInfo("Simulator strategy adjustments (Server Explorer)"); }
        }
    }
}
