/*
 * Drives a manual refer-a-user dialog through a ManualReferringBean. The constructor fills the
 * bean with the referrer's text and hooks Validate and OnReferUser into it. Call must run before
 * the bean's handlers, because FoundUser reads from the presenter that Call creates. Choosing a
 * user clears the previous referral and classifies the choice: the referrer itself, a user this
 * referrer already refers, or a new candidate. Referring sends the referrer, selected campaign and
 * found user GUIDs to the method ID given at construction and reports the outcome through the
 * bean. Subclasses may override validation and the referral text, and can fill campaigns via
 * LoadWebmasterCampaigns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.AffiliateCampaigns;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers
{
    abstract class ManualRefferingActionLogicBase
	{
		protected readonly ManualReferringBean bean;
		protected readonly BLUser referrer;
		private readonly BLBaseGUID referralUserTypeGUID;
		private readonly MethodId referMethodID;

		/// <summary>
		/// Null until Call runs, and FoundUser dereferences it.
		/// </summary>
		private FindSingleObjectPresenter<FoundUserRow> findUserPresenter;

		protected readonly BLConstants constants;
		protected readonly IServer server;

		protected ManualRefferingActionLogicBase(BLUser referrer, BLBaseGUID referralUserTypeGUID, MethodId referMethodID, IServer server)
		{
			this.server = server;
			// Taken from the session cache for this server; GetUserTypeText uses it to name user
			// types.
			constants = SessionDataCache.Instance[server].Constants;
			bean = new ManualReferringBean
			{
				ReferrerInfo = PrepareUserInfo(referrer),
				Validate = Validate,
				OnReferUser = OnReferUser
			};
			this.referrer = referrer;
			this.referralUserTypeGUID = referralUserTypeGUID;
			this.referMethodID = referMethodID;
		}

		protected FoundUserRow FoundUser => findUserPresenter.Selected;

		public virtual void Call()
		{
			findUserPresenter = new FindSingleObjectPresenter<FoundUserRow>(bean.FindUserView, new FindUserService(referralUserTypeGUID, referrer.Server))
			{
				SelectionChanged = ReferralSelected,
			};
		}

		void ReferralSelected()
		{
			try
			{
				// Clears first, so deselecting (FoundUser null) still leaves no stale referral
				// data and still fires OnReferralUpdated.
				bean.ClearReferral();
				if (FoundUser != null)
				{
					var foundUserReferrer = FoundUser.Referrer;
					// Picking the referrer itself is checked before the already-referred case, so
					// it wins when both could apply.
					if (FoundUser.User.Guid.Equals(referrer.Guid))
						bean.ReferToItself = true;
					else if (foundUserReferrer != null && foundUserReferrer.Guid.Equals(referrer.Guid))
						bean.AlreadyReferredInfo = PrepareUserInfo(FoundUser.User);
					else
						UpdateReferralByFoundUser();
				}

				bean.OnReferralUpdated?.Invoke();
			}
			catch (LogicException exception)
			{
				// Only LogicException becomes a bean error; any other exception propagates out of
				// the selection handler.
				ShowError(exception.Message);
			}
		}

		protected void LoadWebmasterCampaigns(BLCampaignFilter campaignFilter, BLWebmaster webmaster)
		{
			// Adds the webmaster's GUID to the caller's filter, so the filter object is modified
			// and the query is scoped to that webmaster.
			campaignFilter.Ids.Add(webmaster.Guid);
			SimplifiedServiceCall.AsyncCall(
				MethodIdCM.GET_CAMPAIGNS,
				webmaster.Server,
				new object[] { campaignFilter.GetTransport() },
				typeof(BLRevenueFromCampaign),
				OnWebmasterLoadCampaigns);
		}

		void OnWebmasterLoadCampaigns(object sender, AsyncCallEventArgs eventArgs)
		{
			var campaigns = new List<CollectionItem<BLAgentCampaign>>();

			// A failed load and a load with zero campaigns both fall through to the same
			// no-campaigns error; only a non-empty list returns early.
			if (eventArgs.IsLoaded)
			{
				foreach (BLRevenueFromCampaign campaignInfo in eventArgs.Objects)
					campaigns.Add(new CollectionItem<BLAgentCampaign>(campaignInfo.Campaign));

				if (campaigns.Count > 0)
				{
					UpdateCampaigns(campaigns);
					return;
				}
			}

			ShowError(string.Format(Properties.Resources.HAS_NO_CAMPAIGNS_TO_REFER, referrer.Name, GetUserTypeText(referralUserTypeGUID)));
		}

		protected virtual void UpdateReferralByFoundUser()
		{
			bean.ReferralInfo = UserHelper.GetFoundUserText(FoundUser.User);
		}

		protected virtual bool Validate()
		{
			return true;
		}

		void OnReferUser()
		{
			if (FoundUser == null)
				return;

			// When the found user already has a referrer, the user must confirm the move.
			// Answering No ends the flow with OnReferFinished(false) and no service call.
			if (FoundUser.Referrer != null && MessageHelper.ShowQuestionMessage(PrepareUserAlreadyReferredMessage()) == DialogResult.No)
			{
				bean.OnReferFinished?.Invoke(false);
				return;
			}

			// The service receives referrer, campaign and found-user GUIDs in that order, and
			// bean.SelectedCampaign must already be set.
			SimplifiedServiceCall.AsyncCall(
				referMethodID,
				referrer.Server,
				new object[]                 {
					referrer.Guid,
					bean.SelectedCampaign.Guid,
					FoundUser.User.Guid
				},
				OnReferFinished);
		}

		void OnReferFinished(object sender, AsyncCallEventArgs eventArgs)
		{
			// IsLoaded is passed to the bean as the success flag.
			bean.OnReferFinished?.Invoke(eventArgs.IsLoaded);
		}

		protected void UpdateCampaigns(ICollection<CollectionItem<BLAgentCampaign>> campaigns)
		{
			// Replaces the campaign list rather than appending to it.
			bean.Campaigns.Clear();
			bean.Campaigns.AddRange(campaigns);
			bean.OnCampaignsUpdated?.Invoke();
		}

		protected void ShowError(string errorMessage)
		{
			bean.OnErrorOccured?.Invoke(errorMessage);
		}

		string PrepareUserAlreadyReferredMessage()
		{
			return $"Selected {GetUserTypeText(FoundUser.User.UserType)} already referred by {GetUserTypeText(FoundUser.Referrer.UserType)} ({FoundUser.Referrer.Name} {FoundUser.Referrer.FullName}).\nDo you really want to move him to {GetUserTypeText(referrer.UserType)} ({referrer.Name} {referrer.FullName})";
		}

		/// <summary>
		/// Maps the player, webmaster and agent type GUIDs to message words. Any other type throws
		/// a plain Exception, which ReferralSelected does not catch.
		/// </summary>
		string GetUserTypeText(BLBaseGUID userType)
		{
			var UserTypes = constants.UserTypes;

            if (userType.Equals(UserTypes.Player))
				return "player";
			if (userType.Equals(UserTypes.Webmaster))
				return "affiliate";
			if (userType.Equals(UserTypes.Agent))
				return "agent";

			throw new Exception("Unknown referring user type");
		}

		static string PrepareUserInfo(BLUser user)
		{
			// For name N and full name F this gives "N (F)"; an empty or null full name gives just
			// N.
			return string.IsNullOrEmpty(user.FullName) ? user.Name : $"{user.Name} ({user.FullName})";
		}
	}
}
