/*
 * Describes a report titled "Rummy tournaments" to the report framework. It sets which method id
 * loads the report, which row and filter types it uses, which permission guards it, and which
 * actions its tree offers.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.Tournaments;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RummyGames
{
	public class TournamentsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Rummy tournaments";
		public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_TOURNAMENT_SETTINGS;
		public override Type TargetObjectType => typeof(BLRummyTournament);
		public override Type FilterReportType => typeof(BLRummyTournamentFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("SM_OLD_FUNCTIONALITY");
		/// <summary>
		/// Each read builds a new three-entry array: view, edit, then a separator. Callers
		/// therefore never share one instance, and since it is an array, adding through IList
		/// throws.
		/// </summary>
		public override IList<ITreeConfigActionItem?> ActionTree =>
			new ITreeConfigActionItem[] {new ViewRummyTournamentAction(), new EditRummyTournamentAction(),
				new ActionSeparator()
			};
	}
}
