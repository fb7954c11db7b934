/*
 * Declares the medals report: BLMedalListItem rows loaded through LIST_MEDALS and narrowed by
 * BLMedalFilter. It offers create, edit, delete and deactivate actions, with
 * PlayerAwardsDescriptor nested as a child report. Both trees are built anew on every read.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerAwards
{
	/// <summary>
	/// The medals that players can be awarded, with the awards of the selected medals below.
	/// </summary>
	public class MedalsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Medals";
		public override MethodId LoadingMethodId => MethodIdCM.LIST_MEDALS;
		public override Type TargetObjectType => typeof(BLMedalListItem);
		public override Type FilterReportType => typeof(BLMedalFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Medals (Server Explorer)");

		/// <summary>
		/// Four actions with no ActionSeparator between them, in the order create, edit, delete,
		/// deactivate.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[]
			{
				new CreateMedalGridAction(), new EditMedalAction(), new DeleteMedalAction(), new DeactivateMedalAction()
			};

		/// <summary>
		/// Edit, the second ActionTree entry, is the default rather than create.
		/// </summary>
		public override Type DefaultActionType => typeof(EditMedalAction);

		public override ICollection<ITreeConfigReportItem> ReportTree =>
			new ITreeConfigReportItem[] { new PlayerAwardsDescriptor() };
	}
}
