/*
 * Describes the boost pool sessions report of the Player Explorer and marks it with the
 * BOOST_POKER feature key. GET_PLAYER_BOOST_POOLS_HISTORY loads PokerBoostPoolSessionReport rows
 * under a player boost pool filter.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.BoostPoolSession;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The player's sessions in boost poker pools.
	/// </summary>
	[Feature(FeatureKeys.BOOST_POKER)]
	public class PlayerBoostPoolSessionsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Boost pool sessions";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_BOOST_POOLS_HISTORY;
		public override Type TargetObjectType => typeof(PokerBoostPoolSessionReport);
		public override Type FilterReportType => typeof(PlayerPokerBoostPoolSessionsReportFilter);
		/// <summary>
		/// The list type is PlayerPokerGameSessionsList, the same one
		/// PlayerPokerGameSessionsDescriptor uses. A change to that list class therefore affects
		/// both reports.
		/// </summary>
		public override Type ListType => typeof(PlayerPokerGameSessionsList);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player boost pool sessions (Player Explorer)");
	}
}
