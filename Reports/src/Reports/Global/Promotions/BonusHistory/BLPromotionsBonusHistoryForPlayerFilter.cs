/*
 * Bonus-history filter that carries a list of player ids, exposed through Ids as the inherited
 * playerIds list for IGUIDListFilter, with its own ordered set of filter properties.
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
	[ClassVersionAttribute("1.7")]
	internal class BLPromotionsBonusHistoryForPlayerFilter : BLPromotionsBonusHistoryFilter, IGUIDListFilter
	{
		public BLPromotionsBonusHistoryForPlayerFilter(IServer server)
			: base(server)
		{
		}

		public BLPromotionsBonusHistoryForPlayerFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		public BLPromotionsBonusHistoryForPlayerFilter()
		{
		}

		public BLGUIDList Ids
		{
			get
			{
				return playerIds;
			}
			set
			{
				playerIds = value;
			}
		}

		/// <summary>
		/// Unlike the agent and webmaster variants, this list holds AffiliateMask instead of
		/// PlayerLoginMask, while CreationDate still comes first.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[]
			{
				nameof(CreationDate),
				nameof(Faces),
				nameof(BonusIdString),
				nameof(AffiliateMask),
				nameof(PromoTypes),
				nameof(BonusTypes),
				nameof(RecordTypes)
			};
		}
	}
}
