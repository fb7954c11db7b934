/*
 * Registers the Bots entry: GET_BOTS_LIST loads BLBotsList rows, filtered by BLBotsListFilter and
 * gated by the "Bots (Server Explorer)" permission, and the class keeps no state of its own.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Bots
{
	/// <summary>
	/// The bots found by the bots filter, locked and unlocked one at a time.
	/// </summary>
	public class BotsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Bots";
		public override MethodId LoadingMethodId => MethodIdCM.GET_BOTS_LIST;
		public override Type TargetObjectType => typeof(BLBotsList);
		public override Type FilterReportType => typeof(BLBotsListFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Bots (Server Explorer)");
		/// <summary>
		/// Lock comes before unlock, and every read returns a fresh array holding new action
		/// objects.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[] { new LockBotAction(), new UnlockBotAction() };
	}
}
