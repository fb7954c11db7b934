/*
 * Declares the boost pool sessions report: PokerBoostPoolSessionReport rows loaded through
 * GET_POKER_BOOST_POOLS_SESSIONS and narrowed by PokerBoostPoolSessionsReportFilter. It has one
 * hand history action as the default and PokerBoostPoolSessionHandsDescriptor as its child.
 * SetParentRows copies the settings id of the selected parent table into the filter.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.BoostPoolSession;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// The players' sessions in boost pools, each opened in the detailed hand history, with
	/// their hands below.
	/// </summary>
	public class PokerBoostPoolSessionsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Boost pool sessions";
		public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_BOOST_POOLS_SESSIONS;
		public override Type TargetObjectType => typeof(PokerBoostPoolSessionReport);
		public override Type FilterReportType => typeof(PokerBoostPoolSessionsReportFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Boost pools history (Server Explorer)");

		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[]
			{
				new ViewDetailedHandHistoryForPokerSessionAction(),
			};

		public override Type DefaultActionType => typeof(ViewDetailedHandHistoryForPokerSessionAction);

		/// <summary>
		/// Built anew on each read, like the action list.
		/// </summary>
		public override ICollection<ITreeConfigReportItem> ReportTree =>
			new ITreeConfigReportItem[] { new PokerBoostPoolSessionHandsDescriptor() };

		/// <summary>
		/// The sessions of the boost pool (its settings) whose table is selected in the boost pools history.
		/// </summary>
		public override void SetParentRows(BLReportBaseFilter filter, IReadOnlyList<BLBase> parentRows, string parentQueryId)
		{
			// Only the first parent row is used, cast to PokerTableGroupHistoryReport, and its
			// SettingsId goes in through SetTableSettingsId rather than a property. With no parent
			// rows the filter stays as it was. A parent row or filter of another type makes the
			// cast throw InvalidCastException.
			if (parentRows.Count > 0)
				((PokerBoostPoolSessionsReportFilter)filter).SetTableSettingsId(((PokerTableGroupHistoryReport)parentRows[0]).SettingsId);
		}
	}
}
