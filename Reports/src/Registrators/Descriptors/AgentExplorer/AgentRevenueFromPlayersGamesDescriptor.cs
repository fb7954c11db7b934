using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.RevenueFromPlayersGame;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer
{
	/// <summary>
	/// The explorer's agent's revenue from the games of the players it refers, per player and kind of game.
	/// </summary>
	public class AgentRevenueFromPlayersGamesDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Revenue from players' games";
		public override MethodId LoadingMethodId => MethodIdCM.GET_AGENT_REVENUE_FROM_PLAYERS_GAMES;
		public override Type TargetObjectType => typeof(BLAgentRevenuePlayersGame);
		public override Type FilterReportType => typeof(BLAgentRevenuePlayersGameFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Agent revenue from players' games (Agent Explorer)");
	}
}
