/*
 * Sets up the poker table groups list with open and clone actions, with open as the default. It
 * has no Feature attribute and no child reports, and it is the first entry of the Settings
 * subfolder.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// The poker table groups (cash game settings), with their buy-in, speed, tables and jackpot wins.
	/// </summary>
	public class PokerTableGroupsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Table groups";
		public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_TABLE_GROUP_LIST;
		public override Type TargetObjectType => typeof(PokerTableReport);
		public override Type FilterReportType => typeof(PokerTableReportFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Poker table groups (Server Explorer)");

		/// <summary>
		/// OpenPokerTableGroupAction is listed first and is also named by DefaultActionType. Change
		/// both together if the default should move.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new OpenPokerTableGroupAction(), new ClonePokerTableGroupAction() };

		public override Type DefaultActionType => typeof(OpenPokerTableGroupAction);
	}
}
