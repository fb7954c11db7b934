using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.BoostPoolsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// The hands played in boost pools, opened in the detailed hand history from the chosen one on.
	/// </summary>
	public class PokerBoostPoolHandsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Boost pool hands";
		public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_HANDS_HISTORY;
		public override Type TargetObjectType => typeof(BoostPoolPokerHandReport);
		public override Type FilterReportType => typeof(PokerBoostPoolHandReportFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Boost pools history (Server Explorer)");

		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[]
			{
				new ViewDetailedHandHistory(),
			};

		public override Type DefaultActionType => typeof(ViewDetailedHandHistory);

		/// <summary>
		/// The hands of the boost pool table selected in the boost pools history.
		/// </summary>
		public override void SetParentRows(BLReportBaseFilter filter, IReadOnlyList<BLBase> parentRows, string parentQueryId)
		{
			if (parentRows.Count > 0)
				((PokerBoostPoolHandReportFilter)filter).TableId = parentRows[0].Guid;
		}
	}
}
