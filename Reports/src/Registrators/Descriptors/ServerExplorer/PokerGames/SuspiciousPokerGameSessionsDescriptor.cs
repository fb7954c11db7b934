/*
 * Sets up the suspicious poker sessions report with its filter hidden and one hand history action
 * that is also the default. It has no Feature attribute and no child reports, so hands are reached
 * only through that action.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousSessions;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// The poker sessions that the server flagged as suspicious, hero and winners side by side, with
	/// their hands.
	/// </summary>
	public class SuspiciousPokerGameSessionsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Suspicious sessions";
		public override MethodId LoadingMethodId => MethodIdCM.GET_SUSPICIOUS_POKER_GAME_SESSIONS;
		public override Type TargetObjectType => typeof(SuspiciousPokerGameSessionReport);
		public override Type FilterReportType => typeof(SuspiciousPokerGameSessionReportFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Suspicious poker sessions (Server Explorer)");
		public override bool VisibleFilter => false;

		/// <summary>
		/// ViewSuspiciousPokerGameSessionHandHistoryAction is both the single list entry and the
		/// DefaultActionType.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new ViewSuspiciousPokerGameSessionHandHistoryAction() };

		public override Type DefaultActionType => typeof(ViewSuspiciousPokerGameSessionHandHistoryAction);
	}
}
