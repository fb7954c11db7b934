/*
 * Builds one read-only bonus-reward row from a TPromoBonus transport: the constructor resolves
 * dictionary keys into display names, converts dates and ids, and composes derived texts such as
 * the promotion-usage summary and the affiliate link. Attributed properties supply the displayed
 * values, while the unattributed ones keep the raw ids and settings behind them.
 * GetOrderProperties fixes the display order, and DefaultExplorer names PlayerLogin.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards
{
	[ClassVersion("1.11")]
	internal class BLPromoBonus : BLReportBase, IPromotion
	{
		protected BLPromoBonus(TPromoBonus transport, IServer server)
			: base(transport, server)
		{
			// The type name comes from the DYID_PROMO_BONUS_TYPE dictionary; for an unsealed
			// random bonus the suffix is appended, so a type name X becomes "X (Unsealed random)".
			BonusType = TLConverter.GetDictionaryValueByKey("DYID_PROMO_BONUS_TYPE", transport.bonusType, server);
			if (transport.unsealedRandom)
			{
				BonusType = BonusType + " (Unsealed random)";
			}
			// Line endings in the comment are normalized by ReplaceEndsOfLines before it is shown
			// as memo text.
			Comment = transport.comment.ReplaceEndsOfLines();
			CreationDate = TLConverterBase.GetDateTime(transport.creationDate);
			ExpirationDate = TLConverterBase.GetDateTime(transport.expirationDate);
			Face = transport.face;
			LastChangeDate = TLConverterBase.GetDateTime(transport.lastChangeDate);
			LockedBonusSettings = new BLTextSources(transport.lockedBonusSettings, server);
			Player = TLConverter.GetPlayer(transport.player, server);
			// With no player in the transport, PlayerLogin and ShortId stay null, so the player
			// link and Short ID are empty.
			if (Player != null)
			{
				PlayerLogin = new PlayerExplorerLink(Player);
				ShortId = Player.ShortId;
			}
			PromoUsageGuid = TLConverterBase.GetBaseGUID(transport.promoUsageGuid);
			ReleaseStats = new BLTextSources(transport.releaseStats, server);
			// Reward and BonusReward are each filled by their own converter call on the same
			// transport reward.
			Reward = BonusRewardTransportConverter.GetBonusReward(transport.reward, server);
			BonusReward = BonusRewardTransportConverter.GetBonusReward(transport.reward, server);
			// Status keeps the resolved display name, while StatusId keeps the raw key for
			// comparisons.
			Status = TLConverter.GetDictionaryValueByKey("DYID_PROMO_BONUS_STATUS", transport.status, server);
			StatusId = TLConverterBase.GetBaseGUID(transport.status);
			var promoType = Constants.PromoTypes;
			var promoTypeValue = TLConverter.GetDictionaryValueByKey("DYID_PROMO_TYPE", transport.promoType, server);
			PromoTypeId = TLConverterBase.GetBaseGUID(transport.promoType);
			// PromoUsage is two lines: the promotion type name, followed by " by " and the
			// initiator's name only for manual bonuses with a known initiator, then "ID: " and the
			// short form of PromoUsageGuid; for example "<type> by <initiator>" above "ID: <short
			// id>".
			var promoUsageDetails = new StringBuilder();
			promoUsageDetails.Append(promoTypeValue);
			// PromoTypeId must already be set here, because the manual-bonus test compares against
			// it.
			if (promoType.ManualBonus.Equals(PromoTypeId) && transport.usageInitiator != null)
			{
				promoUsageDetails.Append(" by ");
				promoUsageDetails.Append(transport.usageInitiator.name);
			}
			promoUsageDetails.AppendLine();
			promoUsageDetails.Append("ID: ");
			promoUsageDetails.Append(BLHelper.GuidToShortString(PromoUsageGuid));
			PromoUsage = promoUsageDetails.ToString();
			// Affiliate becomes a link only for Agent or Webmaster user types; any other type, or
			// missing affiliate info, leaves it null.
			if (transport.affiliateInfo != null)
			{
				var login = TLConverter.PrepareString(transport.affiliateInfo.login);
				var userType = TLConverterBase.GetBaseGUID(transport.affiliateInfo.userType);
				var userId = new BLGUID(transport.affiliateInfo.userId, server);
				if (userType.Equals(Constants.UserTypes.Agent))
				{
					Affiliate = new AgentExplorerLink(userId, login);
				}
				else if (userType.Equals(Constants.UserTypes.Webmaster))
				{
					Affiliate = new AffiliateExplorerLink(userId, login);
				}
			}
			// Promotion and deposit ids are kept as raw keys, not resolved to names.
			PromotionId = TLConverterBase.GetBaseGUID(transport.promotionId);
			DepositCurrency = TLConverterBase.GetBaseGUID(transport.depositCurrency);
			DepositPaymentSystem = TLConverterBase.GetBaseGUID(transport.depositPaymentSystem);
			ManualBonusSettings = BonusSettingsTransportConverter.GetSettings(transport.manualBonusSettings, server);
			BonusSetting = BonusSettingsTransportConverter.GetSetting(transport.bonusSetting, server);
			// Chosen options are applied only when the setting is a random-prize setting and the
			// transport lists choices; otherwise the setting stays as converted.
			if (BonusSetting is BLRandomPrizeBonusSetting settingRandomCorrect && transport.chosenRandomOptions != null)
			{
				settingRandomCorrect.ChooseOptions(transport.chosenRandomOptions);
			}
		}

		/// <summary>
		/// Leaves every property at its default value.
		/// </summary>
		protected BLPromoBonus()
		{
		}

		[CommonCategory, DisplayText("Reward type")]
		public string BonusType { get; }

		[CommonCategory, DisplayText("Comment"), MemoString]
		public string Comment { get; }

		[CommonCategory, DisplayText("Creation date"), DisplayFormatString("G")]
		public DateTime CreationDate { get; }

		[CommonCategory, DisplayText("Expiration date"), DisplayFormatString("G"), Feature(FeatureKeys.LOCKED_BONUSES)]
		public DateTime ExpirationDate { get; }

		[CommonCategory, DisplayText("Face")]
		public string Face { get; }

		[CommonCategory, DisplayText("Last change date"), DisplayFormatString("G")]
		public DateTime LastChangeDate { get; }

		[CommonCategory, DisplayText("Locked bonus settings"), Feature(FeatureKeys.LOCKED_BONUSES)]
		public BLTextSources LockedBonusSettings
		{
			get;
		}

		[CommonCategory, DisplayText("Short ID")]
		public int? ShortId { get; }

		[CommonCategory, DisplayText("Player"), ShowLinkButton]
		public PlayerExplorerLink PlayerLogin { get; }

		[CommonCategory, DisplayText("Affiliate"),
		 Feature(FeatureOperator.Or, FeatureKeys.AGENTS, FeatureKeys.AFFILIATE), ShowLinkButton]
		public ExplorerLink Affiliate { get; }

		[CommonCategory, DisplayText("Promotion usage"), MemoString, ShowLinkButton("PROMO_USAGE_LINK")]
		public string PromoUsage { get; }

		[CommonCategory, DisplayText("Release stats"), Feature(FeatureKeys.LOCKED_BONUSES)]
		public BLTextSources ReleaseStats
		{
			get;
		}

		[CommonCategory, DisplayText("Reward")]
		public BLBonusReward Reward { get; }

		[CommonCategory, DisplayText("Status")]
		public string Status { get; }

		/// <summary>
		/// Computed on each read from the row's Guid rather than stored.
		/// </summary>
		[CommonCategory, DisplayText("Bonus ID")]
		public string BonusIdString => BLHelper.GuidToShortString(Guid);

		public BLBaseGUID PromoUsageGuid { get; }

		public BLPlayer Player { get; }

		public BLBaseGUID StatusId { get; }

		public BLBaseGUID PromoTypeId { get; }

		public BLBaseGUID PromotionId { get; }

		public BLBaseGUID DepositCurrency { get; }

		public BLBaseGUID DepositPaymentSystem { get; }

		public IReadOnlyList<BLBaseBonusSetting> ManualBonusSettings { get; }

		public BLBaseBonusSetting BonusSetting { get; }

		public override string DefaultExplorer => "PlayerLogin";

		public BLBonusReward BonusReward { get; }

		public override string GetCaption()
		{
			return "Bonus Rewards";
		}

		/// <summary>
		/// Order of displayed properties; the raw ids, Player, ManualBonusSettings, BonusSetting
		/// and BonusReward do not appear in it.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[]
				{
					nameof(Face),
					nameof(BonusIdString),
					nameof(ShortId),
					nameof(PlayerLogin),
					nameof(Affiliate),
					nameof(CreationDate),
					nameof(LastChangeDate),
					nameof(PromoUsage),
					nameof(BonusType),
					nameof(Reward),
					nameof(LockedBonusSettings),
					nameof(ReleaseStats),
					nameof(ExpirationDate),
					nameof(Status),
					nameof(Comment)
				};
		}
	}
}
