using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGameSession;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The player's sessions in remote systems' games, with the gain/loss seen from the player's
	/// side; a session can be closed or its history viewed under the Player Explorer's permissions.
	/// </summary>
	public class PlayerRemoteGameSessionsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Remote games sessions";
		public override MethodId LoadingMethodId => MethodIdCM.GET_REMOTE_GAME_SESSIONS;
		public override Type TargetObjectType => typeof(BLRemoteGameSessionForPlayer);
		public override Type FilterReportType => typeof(BLRemoteGameSessionForPlayerFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Remote games sessions (Player Explorer)");
		public override Type DefaultActionType => typeof(OpenObjectAction);

		public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
		{
			new ClosePlayerRemoteGameSessionAction(),
			new ViewPlayerRemoteGameSessionHistoryAction()
		};
	}
}
