/*
 * Declares the poker blind structures report: PokerLevelsStructureReport rows loaded through
 * GET_BLIND_STRUCTURE_LIST with a hidden BLEmptyFilter, tagged with the POKER_TOURNAMENTS feature
 * key. There are no actions or child reports here; those come from ReportDescriptor.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.Report;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// The blind structures of poker tournaments.
	/// </summary>
	[Feature(FeatureKeys.POKER_TOURNAMENTS)]
	public class PokerBlindStructuresDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Blind structures";
		public override MethodId LoadingMethodId => MethodIdCM.GET_BLIND_STRUCTURE_LIST;
		/// <summary>
		/// The row type comes from the tournaments' Common.LevelsStructure namespace, not from a
		/// poker-only one.
		/// </summary>
		public override Type TargetObjectType => typeof(PokerLevelsStructureReport);
		public override Type FilterReportType => typeof(BLEmptyFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Blind structures (Server Explorer)");
		public override bool VisibleFilter => false;
	}
}
