using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards
{
	/// <summary>
	/// The bonus rewards of the explorer's player: Ids fills the base filter's playerIds.
	/// </summary>
	[Serializable]
	[Paging]
	[ClassVersion("1.0")]
	internal class BLPromotionsBonusRewardsForPlayerFilter : BLPromotionsBonusRewardsFilter, IGUIDListFilter
	{
		protected BLPromotionsBonusRewardsForPlayerFilter(IServer server)
			: base(server)
		{
		}

		protected BLPromotionsBonusRewardsForPlayerFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		protected BLPromotionsBonusRewardsForPlayerFilter()
		{
		}

		public BLGUIDList Ids
		{
			get { return playerIds; }
			set { playerIds = value; }
		}

		/// <summary>
		/// The player is fixed by Ids, so the player login is left out.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
				{
					nameof(CreationDate),
					nameof(Faces),
					nameof(BonusId),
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
