/*
 * The shared base for the activate and deactivate link actions. Only the controller overload of
 * Execute does work. It reads the affiliate from the explorer's root object and the player row
 * from the first selection. It then starts one asynchronous service call carrying the activate
 * flag.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.ReferredPlayers
{
	internal abstract class WebmasterReferredPlayerActivityAction : BaseRefferingAction
	{
		protected WebmasterReferredPlayerActivityAction(bool activateLink)
			: base(activateLink)
		{
		}

		protected override void Execute(BLBase selectedObject, IController controller)
		{
			BLWebmaster webmaster = ((BLWebmasterSummaryInfo)controller.GetRootObject()).Webmaster;
			BLRevenueFromPlayers referredPlayer = (BLRevenueFromPlayers)controller.FirstSelectedObject;
			// The arguments are the row's own GUID, the webmaster GUID, the player GUID, then the
			// flag: true activates the link and false deactivates it.
			new CasinoServiceMethodCall(MethodIdCM.SET_LINK_STATUS_BETWEEN_WM_AND_PLAYER, new object[4]
			{
				referredPlayer.Guid,
				webmaster.Guid,
				referredPlayer.PlayerGUID,
				IsActivateLink
			}, webmaster.Server).StartAsync();
		}

		protected override void Execute(BLBase selectedObject)
		{
			throw new NotImplementedException();
		}
	}
}
