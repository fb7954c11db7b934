/*
 * Bonus-history filter for webmasters that carries the inherited affiliateIds list, which Ids
 * reads and writes for IGUIDListFilter; GetOrderProperties gives the same property order as the
 * agent variant, with PlayerLoginMask rather than AffiliateMask.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusHistory
{
	[PagingAttribute]
	[Serializable]
	[ClassVersionAttribute("1.2")]
	internal class BLPromotionsBonusHistoryForWebmasterFilter : BLPromotionsBonusHistoryFilter, IGUIDListFilter
	{
		public BLPromotionsBonusHistoryForWebmasterFilter(IServer server)
			: base(server)
		{
		}

		public BLPromotionsBonusHistoryForWebmasterFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		public BLPromotionsBonusHistoryForWebmasterFilter()
		{
		}

		/// <summary>
		/// A null assignment is stored as is; this property does no copying or validation.
		/// </summary>
		public BLGUIDList Ids
		{
			get
			{
				return affiliateIds;
			}
			set
			{
				affiliateIds = value;
			}
		}

		public override string[] GetOrderProperties()
		{
			return new string[]
			{
				nameof(CreationDate),
				nameof(Faces),
				nameof(BonusIdString),
				nameof(PlayerLoginMask),
				nameof(PromoTypes),
				nameof(BonusTypes),
				nameof(RecordTypes)
			};
		}
	}
}
