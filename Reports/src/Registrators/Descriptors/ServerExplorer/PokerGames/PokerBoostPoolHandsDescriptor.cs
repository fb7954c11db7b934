using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.BoostPoolsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// The hands played in boost pools, opened in the detailed hand history from the chosen one on;
	/// the hands of the boost pool table selected in the boost pools history.
	/// </summary>
	public class PokerBoostPoolHandsDescriptor : PokerHandsDescriptor
	{
		public override string Title => "Boost pool hands";
		public override Type TargetObjectType => typeof(BoostPoolPokerHandReport);
		public override Type FilterReportType => typeof(PokerBoostPoolHandReportFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Boost pools history (Server Explorer)");
	}
}
