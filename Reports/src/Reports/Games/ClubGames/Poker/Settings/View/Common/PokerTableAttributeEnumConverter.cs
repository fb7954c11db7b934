namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common
{
	using BizLogic;
	using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
	using Com.Torsatra.ServiceManager.TransportLayer;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// Maps the poker table attributes to the server's ids. A table's attribute ids that name none
	/// of them (game kinds, seats...) are left out of the list.
	/// </summary>
	internal class PokerTableAttributeEnumConverter : GuidEnumConverter<PokerTableAttribute>
	{
		private readonly BLPokerTableAttributes attributes;

		public PokerTableAttributeEnumConverter(BLPokerTableAttributes attributes)
			: base(new Dictionary<PokerTableAttribute, BLBaseGUID>
			{
				{ PokerTableAttribute.Anonymous, attributes.Anonymous },
				{ PokerTableAttribute.DisconnectionProtection, attributes.DisconnectionProtection },
				{ PokerTableAttribute.AllInCashout, attributes.AllInCashout },
				{ PokerTableAttribute.Boost, attributes.Boost },
				{ PokerTableAttribute.Private, attributes.Private },
			})
		{
			this.attributes = attributes;
		}

		public IReadOnlyList<PokerTableAttribute> CreateEnumList(TGuid[] ids)
		{
			var known = new HashSet<BLBaseGUID>(attributes.All);
			return CreateEnumList(TLConverterBase.GetGUIDsList(ids).Where(known.Contains));
		}

		public IReadOnlyList<BLBaseGUID> CreateIdList(IEnumerable<PokerTableAttribute> values)
		{
			return values.Select(CreateId).ToList();
		}
	}
}
