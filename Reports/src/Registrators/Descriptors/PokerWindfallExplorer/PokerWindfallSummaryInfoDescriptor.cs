/*
 * Describes the Windfall Explorer's summary of a windfall run. It is shown as a card with a hidden
 * filter and one action to adjust the windfall jackpot.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Windfall;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PokerWindfallExplorer
{
	/// <summary>
	/// The summary of the explorer's windfall run, shown as a card.
	/// </summary>
	public class PokerWindfallSummaryInfoDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Summary info";
		/// <summary>
		/// Loads through the general tournament info method with BLTournamentInfoFilter, yet maps
		/// the result to the windfall-specific BLPokerWindfallInfo.
		/// </summary>
		public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_TOURNAMENT_INFO;
		public override Type TargetObjectType => typeof(BLPokerWindfallInfo);
		public override Type FilterReportType => typeof(BLTournamentInfoFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Windfall summary info (Windfall Explorer)");
		/// <summary>
		/// Shows the report as a card; the filter is also hidden below.
		/// </summary>
		public override bool IsShowAsCard => true;
		public override bool VisibleFilter => false;
		public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[] { new AdjustWindfallJackpotAction() };
	}
}
