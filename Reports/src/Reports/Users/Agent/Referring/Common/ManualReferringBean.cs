using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.AffiliateCampaigns;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.Common
{
	/// <summary>
	/// What the manual referring dialog shows and chooses, and the callbacks between the dialog and
	/// the referring logic.
	/// </summary>
	internal class ManualReferringBean
	{
		public string ReferrerInfo { get; set; }

		public string ReferrerUserType { get; set; }

		public string ReferralUserType { get; set; }

		/// <summary>
		/// An affiliate referred under another one as its sub-affiliate.
		/// </summary>
		public bool IsSubReffering { get; set; }

		/// <summary>
		/// The search box of the user to refer; the dialog sets it.
		/// </summary>
		public FindSingleUserView FindUserView { get; set; }

		public string ReferralInfo { get; set; }

		public string AlreadyReferredInfo { get; set; }

		public bool ReferToItself { get; set; }

		public List<CollectionItem<BLAgentCampaign>> Campaigns { get; } = new List<CollectionItem<BLAgentCampaign>>();

		public BLAgentCampaign SelectedCampaign { get; set; }

		public Func<bool> Validate { get; set; }

		public Action OnReferUser { get; set; }

		public Action OnReferralUpdated { get; set; }

		public Action OnCampaignsUpdated { get; set; }

		public Action<bool> OnReferFinished { get; set; }

		public Action<string> OnErrorOccured { get; set; }

		/// <summary>
		/// True when a user is found who may be referred and a campaign is chosen.
		/// </summary>
		public bool CanRefer => ReferralInfo != null && SelectedCampaign != null && (Validate == null || Validate());

		public void ClearReferral()
		{
			ReferralInfo = null;
			AlreadyReferredInfo = null;
			ReferToItself = false;
		}
	}
}
