/*
 * Offers the Refer affiliate command on exactly one Affiliate Explorer row. It is enabled only
 * when the permission holds and UserHelper reports the row's affiliate as enabled. Running it
 * hands that affiliate and its server to WebmasterReferringWebmasterActionLogic. Both methods cast
 * the row to BLWebmasterSummaryInfo, so any other row type throws InvalidCastException.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.ReferredAffiliates
{
	/// <summary>
	/// Lets staff refer an affiliate as a sub-affiliate of the affiliate of the explorer.
	/// </summary>
	internal class ManualWebmasterReferringWebmasterAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Refer affiliate";
		}

		protected override string Permission => "Refer affiliate to affiliate (Affiliate Explorer)";

		protected override bool CheckState(BLBase selectedObject)
		{
			return UserHelper.IsAffiliateEnabled((BLWebmasterSummaryInfo)selectedObject);
		}

		protected override void Execute(BLBase selectedObject)
		{
			BLWebmasterSummaryInfo info = (BLWebmasterSummaryInfo)selectedObject;
			new WebmasterReferringWebmasterActionLogic(info.Webmaster, info.Server).Call();
		}
	}
}
