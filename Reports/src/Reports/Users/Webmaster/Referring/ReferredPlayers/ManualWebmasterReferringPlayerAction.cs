/*
 * Provides the "Refer player" action for one selected affiliate. It is enabled only when
 * UserHelper reports the affiliate as enabled. Running it starts the player-referring logic with
 * the affiliate's webmaster and server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.ReferredPlayers
{
	internal class ManualWebmasterReferringPlayerAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Refer player";
		}

		protected override string Permission => "Refer player to affiliate (Affiliate Explorer)";

		protected override bool CheckState(BLBase selectedObject)
		{
			// The selection must be a BLWebmasterSummaryInfo; any other object type makes the cast
			// throw.
			BLWebmasterSummaryInfo info = (BLWebmasterSummaryInfo)selectedObject;
			return UserHelper.IsAffiliateEnabled(info);
		}

		protected override void Execute(BLBase selectedObject)
		{
			// The same cast as in CheckState; the summary supplies both the webmaster and the
			// server for the referring logic.
			BLWebmasterSummaryInfo blWebmasterSummaryInfo = (BLWebmasterSummaryInfo)selectedObject;
			new WebmasterReferringPlayerActionLogic(blWebmasterSummaryInfo.Webmaster, blWebmasterSummaryInfo.Server).Call();
		}
	}
}
