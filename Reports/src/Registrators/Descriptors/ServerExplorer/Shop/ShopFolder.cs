/*
 * Groups the product list and purchases descriptors, in that order, under a "Shop" folder marked
 * with the SHOP feature key through the Feature attribute.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Shop
{
	[Feature(FeatureKeys.SHOP)]
	class ShopFolder: ReportFolder
	{
		public ShopFolder()	: base( "Shop", new ITreeConfigReportItem[] { new ProductListDescriptor(), new PurchasesDescriptor() } ){}
	}
}
