/*
 * Base action for switching a referral link on or off for one selected revenue row.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common
{
	internal abstract class BaseRefferingAction : SingleSelectionAction
	{
		protected BaseRefferingAction(bool activateLink)
		{
			IsActivateLink = activateLink;
		}

		protected bool IsActivateLink { get; }

		public override string GetCaption()
		{
			return IsActivateLink ? "Activate link" : "Deactivate link";
		}

		/// <summary>
		/// The selection must be a BLRevenueBase. Activation is offered only when its status is
		/// Disabled and deactivation only when it is Enabled, per the server's cached constants.
		/// </summary>
		protected override bool CheckState(BLBase selectedObject)
		{
			BLRevenueBase revenue = (BLRevenueBase) selectedObject;
			BLReferredStatusType hyperLinkStatuses = SessionDataCache.Instance[revenue.Server].Constants.ReferredStatusType;
			return IsActivateLink
				? hyperLinkStatuses.Disabled.Equals(revenue.Status.Selected)
				: hyperLinkStatuses.Enabled.Equals(revenue.Status.Selected);
		}
	}
}
