/*
 * Holds the user's bonus-reward search criteria and converts them into a
 * TPromotionsBonusRewardsFilter via GetTransport. Public properties edit the stored fields, with
 * BonusId and UsageId parsed from short text into ids; the protected id lists let derived filters
 * narrow results by player, agent or affiliate. The bonus id, usage id and id lists are excluded
 * from serialization by NonSerialized.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards
{
	[ClassVersion("1.6")]
	[Serializable]
	[Paging]
	internal class BLPromotionsBonusRewardsFilter : BLReportBaseFilter
	{
		/// <summary>
		/// Held as a parsed id, set either from text through BonusId or directly through
		/// SetBonusId.
		/// </summary>
		[NonSerialized]
		private BLBaseGUID bonusId;
		private BLDateTimeRange creationDate;
		private FaceFilter faces;
		/// <summary>
		/// Player-login criteria; GetTransport copies them into a separate TPlayerLogin rather than
		/// a plain string.
		/// </summary>
		[QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
		private UploadFilterData<string> playerLoginMask;
		private string affiliateMask;

		/// <summary>
		/// Uses the same DYID_PROMO_BONUS_TYPE dictionary that BLPromoBonus uses to name a row's
		/// reward type.
		/// </summary>
		[DictionarySelector("DYID_PROMO_BONUS_TYPE", true)]
		private ListSelector promoBonusTypes;

		[DictionarySelector("DYID_PROMO_TYPE", true)]
		private ListSelector promoTypes;

		[DictionarySelector("DYID_PROMO_BONUS_STATUS", true)]
		private ListSelector statuses;

		[NonSerialized]
		private BLBaseGUID usageId;

		/// <summary>
		/// These id lists have no public property here; derived classes set them, and a null list
		/// is passed to PrepareGUIDArray unchanged.
		/// </summary>
		[NonSerialized]
		protected BLGUIDList playerIds;

		[NonSerialized]
		protected BLGUIDList agentIds;

		[NonSerialized]
		protected BLGUIDList affiliateIds;

		protected BLPromotionsBonusRewardsFilter(IServer server)
			: base(server)
		{
		}

		protected BLPromotionsBonusRewardsFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		protected BLPromotionsBonusRewardsFilter()
		{
		}

		/// <summary>
		/// Single ids such as bonusId and usageId go through the same PrepareGUIDArray conversion
		/// as the id lists, filling bonusGuids and usageGuids.
		/// </summary>
		public override object GetTransport()
		{
			var tBonusesList = new TPromotionsBonusRewardsFilter
				{
					faces = TLConverter.PrepareNetworkNamesArray(faces),
					promoBonusTypes = TLConverter.PrepareGUIDArray(promoBonusTypes),
					promoTypes = TLConverter.PrepareGUIDArray(promoTypes),
					statuses = TLConverter.PrepareGUIDArray(statuses),
					creationDate = TLConverter.PrepareDateRange(creationDate),
					bonusGuids = TLConverter.PrepareGUIDArray(bonusId),
					usageGuids = TLConverter.PrepareGUIDArray(usageId),
					playerIds = TLConverter.PrepareGUIDArray(playerIds),
					agentIds = TLConverter.PrepareGUIDArray(agentIds),
					affiliateIds = TLConverter.PrepareGUIDArray(affiliateIds),
					affiliateLogin = TLConverter.PrepareString(affiliateMask),
					rewardName = TLConverter.PrepareString(RewardName)
				};
			// playerLogin must exist before SetUploadFilterData, which fills the given object from
			// PlayerLoginMask.
			tBonusesList.playerLogin = new TPlayerLogin();
			this.SetUploadFilterData(PlayerLoginMask, tBonusesList.playerLogin);
			// InitFilter runs last, on the fully built transport, just before it is returned.
			InitFilter(tBonusesList);
			return tBonusesList;
		}

		[FilterCategory, DisplayText("Creation date period")]
		public BLDateTimeRange CreationDate
		{
			get { return creationDate; }
			set { creationDate = value; }
		}

		[FilterCategory, DisplayText("Affiliate"), EditMaskString(EditMaskKeys.AffiliateLoginMask),
		 Feature(FeatureOperator.Or, FeatureKeys.AGENTS, FeatureKeys.AFFILIATE)]
		public string AffiliateMask
		{
			get { return affiliateMask; }
			set { affiliateMask = value; }
		}

		[FilterCategory, DisplayText("Player"), EditMaskString(EditMaskKeys.LoginMask), UploadFilterDataText("logins")]
		public UploadFilterData<string> PlayerLoginMask
		{
			get { return playerLoginMask; }
			set { playerLoginMask = value; }
		}

		[FilterCategory, DisplayText("Reward type")]
		public ListSelector PromoBonusTypes
		{
			get { return promoBonusTypes; }
			set { promoBonusTypes = value; }
		}

		[FilterCategory, DisplayText("Promotion type")]
		public ListSelector PromoTypes
		{
			get { return promoTypes; }
			set { promoTypes = value; }
		}

		[FilterCategory, DisplayText("Status")]
		public ListSelector Statuses
		{
			get { return statuses; }
			set { statuses = value; }
		}

		[FilterCategory, DisplayText("Face")]
		public FaceFilter Faces
		{
			get { return faces; }
			set { faces = value; }
		}

		[FilterCategory, DisplayText("Bonus ID"), EditMaskString(EditMaskKeys.RowId)]
		public string BonusId
		{
			get { return BLHelper.GuidToShortString(bonusId); }
			// Null clears the id; any other text becomes a new BLBaseGUID, which the getter
			// returns in short form.
			set { bonusId = value != null ? new BLBaseGUID(value) : null; }
		}

		[FilterCategory, DisplayText("Usage ID"), EditMaskString(EditMaskKeys.RowId)]
		public string UsageId
		{
			get { return BLHelper.GuidToShortString(usageId); }
			// Same rule as BonusId: null clears the usage id.
			set { usageId = value != null ? new BLBaseGUID(value) : null; }
		}
		
		[FilterCategory, DisplayText("Reward name"), EditMaskString(EditMaskKeys.LoginMask)]
		public string RewardName { get; set; }

		/// <summary>
		/// Sets the id without text parsing, for callers that already hold a BLBaseGUID.
		/// </summary>
		public void SetBonusId(BLBaseGUID bonusId)
		{
			this.bonusId = bonusId;
		}

		/// <summary>
		/// Lists all ten filter properties defined here, starting with the creation date period.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
				{
					nameof(CreationDate),
					nameof(Faces),
					nameof(BonusId),
					nameof(PlayerLoginMask),
					nameof(AffiliateMask),
					nameof(PromoTypes),
					nameof(UsageId),
					nameof(PromoBonusTypes),
					nameof(RewardName),
					nameof(Statuses)
				};
		}
	}
}
