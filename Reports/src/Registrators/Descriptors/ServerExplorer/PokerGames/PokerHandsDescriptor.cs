using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// The hands played at poker tables, opened in the detailed hand history from the chosen one on.
	/// </summary>
	public class PokerHandsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Hands history";
		public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_HANDS_HISTORY;
		public override Type TargetObjectType => typeof(BLPokerHand);
		public override Type FilterReportType => typeof(BLPokerHandFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Poker hands history (Server Explorer)");

		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[]
			{
				new ViewDetailedHandHistory(),
			};

		public override Type DefaultActionType => typeof(ViewDetailedHandHistory);

		/// <summary>
		/// The hands of the table selected in the tables history.
		/// </summary>
		public override void SetParentRows(BLReportBaseFilter filter, IReadOnlyList<BLBase> parentRows, string parentQueryId)
		{
			if (parentRows.Count > 0)
				((BLPokerHandFilter)filter).TableId = parentRows[0].Guid;
		}
	}
}
