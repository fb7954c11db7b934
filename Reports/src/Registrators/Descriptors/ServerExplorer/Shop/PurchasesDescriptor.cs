/*
 * Registers the purchases report with its loading method, PurchaseReport rows,
 * PurchaseReportServerFilter and a Server Explorer permission name. It overrides no action tree or
 * default action, so the ReportDescriptor values for those apply unchanged.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Purchases;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Shop
{
	public class PurchasesDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Purchases";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PURCHASES_LIST;
		public override Type TargetObjectType => typeof(PurchaseReport);
		public override Type FilterReportType => typeof(PurchaseReportServerFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Purchases list (Server Explorer)");
	}
}
