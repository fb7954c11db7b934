/*
 * The "Change percents" action for one affiliate. It finds the affiliate's summary based on which
 * explorer runs it. It then opens the percent-editing logic for that affiliate's GUID, not for the
 * defaults.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Controllers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.AffiliatePercents
{
	internal class ChangeAffiliatePercentsAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Change percents";
		}

		protected override string Permission => "Change affiliate percents (Server Explorer)";

		protected override void Execute(BLBase selectedObject, IController controller)
		{
			BLWebmasterSummaryInfo summaryInfo;
			// In the servers explorer the affiliate is the first selected row; in the webmasters
			// explorer it is the root object; any other controller throws.
			if (controller is BLServersController)
			{
				summaryInfo = (BLWebmasterSummaryInfo)controller.FirstSelectedObject;
			}
			else
			{
				if (!(controller is BLWebMastersController))
				{
					throw new TorsatraException("Unsupported explorer type: " + controller.GetType());
				}
				summaryInfo = (BLWebmasterSummaryInfo)controller.GetRootObject();
			}
			// Passing the affiliate GUID picks the constructor that switches the logic out of
			// default mode.
			new ChangeAffiliatePercentsActionLogic<BLAffPercents>(controller.CurrentServer, summaryInfo.Guid, GetCaption()).Call();
		}

		protected override void Execute(BLBase selectedObject)
		{
			throw new NotImplementedException();
		}
	}
}
