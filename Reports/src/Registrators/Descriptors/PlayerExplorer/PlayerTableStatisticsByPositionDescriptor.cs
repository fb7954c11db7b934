/*
 * Describes the Player Explorer report of a player's poker table statistics by seat position. Rows
 * load through GET_POKER_TABLE_STATISTICS_BY_POSITION as PokerTableStatisticsByPositionReport
 * objects under a player-bound filter, and the report has no row actions.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.TableStatisticsByPosition;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The player's poker table statistics by seat position.
	/// </summary>
	public class PlayerTableStatisticsByPositionDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Statistics by position";
		public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_TABLE_STATISTICS_BY_POSITION;
		public override Type TargetObjectType => typeof(PokerTableStatisticsByPositionReport);
		/// <summary>
		/// The filter type carries the Player prefix, while the row type does not.
		/// </summary>
		public override Type FilterReportType => typeof(PlayerPokerTableStatisticsByPositionReportFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player statistics by position (Player Explorer)");
	}
}
