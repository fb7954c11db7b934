using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.BoostPoolsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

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
	}
}
