/*
 * Registers the products list report with its loading method, ProductReport rows,
 * ProductReportFilter and a permission named "Products list". It offers edit, activate, disable
 * and delete actions, and edit is the default.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Shop
{
	public class ProductListDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Products list";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PRODUCTS_LIST;
		public override Type TargetObjectType => typeof(ProductReport);
		public override Type FilterReportType => typeof(ProductReportFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Products list");

		/// <summary>
		/// Unlike the array-backed action trees around it, this returns a List, so a caller can add
		/// entries to it. Each read still makes a fresh list.
		/// </summary>
		public override IList<ITreeConfigActionItem?> ActionTree =>
			new List<ITreeConfigActionItem?>
				{
					new EditProductAction(),
					new ActivateProductAction(),
					new DisableProductAction(),
					new DeleteProductAction(),
				};
		/// <summary>
		/// Points to EditProductAction, which is also the first entry of ActionTree.
		/// </summary>
		public override Type DefaultActionType => typeof(EditProductAction);
	}
}
