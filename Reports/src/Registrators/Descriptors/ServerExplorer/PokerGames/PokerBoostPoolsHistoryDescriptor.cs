/*
 * Sets up the boost pools history report and links it, through ReportTree, to two child reports:
 * the pool sessions and the pool hands. Its only row action is the table-level detailed hand
 * history action, which the tables history descriptor also uses. That action is the default as
 * well.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.BoostPoolsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// The boost pools that were played, each opened in the detailed hand history, with their
	/// sessions and hands below.
	/// </summary>
	[Feature(FeatureKeys.BOOST_POKER)]
	public class PokerBoostPoolsHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Boost pools history";
		/// <summary>
		/// The loading id is GET_POKER_BOOST_POOLS_HISTORY, not the GET_POKER_BOOST_POOLS_LIST id
		/// of the settings list.
		/// </summary>
		public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_BOOST_POOLS_HISTORY;
		public override Type TargetObjectType => typeof(PokerBoostPoolHistoryReport);
		public override Type FilterReportType => typeof(PokerBoostPoolsHistoryReportFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Boost pools history (Server Explorer)");

		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[]
			{
				new ViewDetailedHandHistoryForPokerTableAction(),
			};

		public override Type DefaultActionType => typeof(ViewDetailedHandHistoryForPokerTableAction);

		/// <summary>
		/// Sessions come before hands in this array. Both children are new instances on every read,
		/// so no state carries from one read to the next.
		/// </summary>
		public override ICollection<ITreeConfigReportItem> ReportTree =>
			new ITreeConfigReportItem[] { new PokerBoostPoolSessionsDescriptor(), new PokerBoostPoolHandsDescriptor() };
	}
}
