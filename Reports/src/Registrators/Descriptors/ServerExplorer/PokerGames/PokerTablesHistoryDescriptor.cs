/*
 * Sets up the poker tables history report and nests the hands report beneath it. Its only row
 * action, which is also the default, opens the detailed hand history for a table.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// The poker tables that were played, each opened in the detailed hand history, with their hands
	/// below.
	/// </summary>
	public class PokerTablesHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Tables history";
		public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_TABLE_HISTORY;
		public override Type TargetObjectType => typeof(PokerTableHistoryReport);
		public override Type FilterReportType => typeof(PokerTableHistoryForServerReportFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Poker tables history (Server Explorer)");

		/// <summary>
		/// The boost pools history uses the same table-level action class, so both reports open
		/// hand history through one implementation.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[]
			{
				new ViewDetailedHandHistoryForPokerTableAction(),
			};

		public override Type DefaultActionType => typeof(ViewDetailedHandHistoryForPokerTableAction);

		/// <summary>
		/// PokerHandsDescriptor is the child here, while the game sessions report uses
		/// PokerSessionHandsDescriptor.
		/// </summary>
		public override ICollection<ITreeConfigReportItem> ReportTree =>
			new ITreeConfigReportItem[] { new PokerHandsDescriptor() };
	}
}
