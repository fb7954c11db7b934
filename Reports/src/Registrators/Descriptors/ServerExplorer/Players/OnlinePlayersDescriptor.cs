/*
 * Declares the online players report: BLOnlinePlayer rows loaded through GET_ONLINE_PLAYERS and
 * narrowed by BLPlayerOnlineFilter, with seven actions for bans, captcha requests and captcha
 * history.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.OnlinePlayers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Players
{
	/// <summary>
	/// The players in a game now, at a table or in a tournament, with their ban and captcha
	/// actions.
	/// </summary>
	public class OnlinePlayersDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Online players";
		public override MethodId LoadingMethodId => MethodIdCM.GET_ONLINE_PLAYERS;
		public override Type TargetObjectType => typeof(BLOnlinePlayer);
		public override Type FilterReportType => typeof(BLPlayerOnlineFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Online players (Server Explorer)");
		/// <summary>
		/// Seven actions and no ActionSeparator: ban and unban for the table and then the
		/// tournament, followed by the two captcha requests and the captcha history.
		/// DefaultActionType is not overridden, so the default is whatever ReportDescriptor gives.
		/// </summary>
		public override IList<ITreeConfigActionItem?> ActionTree => new ITreeConfigActionItem[]
		{
			new BanOnlinePlayerAction(),
			new UnbanOnlinePlayerAction(),
			new BanOnlinePlayerInTournamentAction(),
			new UnbanOnlinePlayerInTournamentAction(),
			new AskCaptchaOnlinePlayerOnTableAction(),
			new AskCaptchaOnlinePlayerInTournamentAction(),
			new ViewCaptchaHistoryOnlinePlayerAction()
		};
	}
}
