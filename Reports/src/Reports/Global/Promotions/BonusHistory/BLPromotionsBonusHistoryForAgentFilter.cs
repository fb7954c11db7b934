/*
 * Bonus-history filter that carries a list of agent ids: Ids, needed for IGUIDListFilter, reads
 * and writes the inherited agentIds list, and GetOrderProperties sets which base filter properties
 * are listed and in what order.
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
	internal class BLPromotionsBonusHistoryForAgentFilter : BLPromotionsBonusHistoryFilter, IGUIDListFilter
	{
		public BLPromotionsBonusHistoryForAgentFilter(IServer server)
			: base(server)
		{
		}

		/// <summary>
		/// Deserialization constructor; it only forwards to the base because this class declares no
		/// fields of its own.
		/// </summary>
		public BLPromotionsBonusHistoryForAgentFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		public BLPromotionsBonusHistoryForAgentFilter()
		{
		}

		public BLGUIDList Ids
		{
			get
			{
				return agentIds;
			}
			set
			{
				agentIds = value;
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
