/*
 * Describes the Summary report of the simulator strategy explorer, with BLSimulatorStrategyBalance
 * rows loaded by GET_BOT_STRATEGY_BALANCE. It uses a permission name tied to the Strategy Explorer
 * and overrides no actions.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.Accounting.Summary;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SimulatorStrategyExplorer
{
	public class SimulatorStrategyBalanceDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Summary";
		public override MethodId LoadingMethodId => MethodIdCM.GET_BOT_STRATEGY_BALANCE;
		public override Type TargetObjectType => typeof(BLSimulatorStrategyBalance);
		/// <summary>
		/// Filtered by BLRepPeriodWithTimeFilter from the common filters namespace.
		/// </summary>
		public override Type FilterReportType => typeof(BLRepPeriodWithTimeFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Simulator strategy summary (Strategy Explorer)");
	}
}
