using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerProfile.BLPlayerAttributes
{
	/// <summary>
	/// What a report shows of a player beside another one: the public info, the country, whether
	/// the player is trusted, and the attributes.
	/// </summary>
	internal class BLOpponentPlayerInfo
	{
		public BLOpponentPlayerInfo(TOpponentPlayerInfo transport, IServer server)
		{
			Public = new BLPublicPlayerInfo(transport.playerInfo, server);
			CountryId = TLConverter.GetBaseGUID(transport.country);
			Trusted = transport.trusted;
			Attributes = (transport.attributes ?? new TPlayerAttribute[0]).Select(attribute => new PlayerAttribute(attribute, server)).ToList();
		}

		public BLPublicPlayerInfo Public { get; }

		public BLBaseGUID CountryId { get; }

		public bool Trusted { get; }

		public IReadOnlyList<PlayerAttribute> Attributes { get; }
	}
}
