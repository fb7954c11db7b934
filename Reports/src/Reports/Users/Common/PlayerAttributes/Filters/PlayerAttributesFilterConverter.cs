using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters
{
	/// <summary>
	/// Turns the player attribute and favorite game choices of a filter into the server's player
	/// attributes filter; an empty choice adds no condition.
	/// </summary>
	internal class PlayerAttributesFilterConverter
	{
		/// <summary>
		/// The filters of every server take the same form, so the server is not kept.
		/// </summary>
		public PlayerAttributesFilterConverter(IServer server)
		{
		}

		public TPlayerAttributesFilter ConvertToTransport(IReadOnlyList<BLBaseGUID> attributes, IReadOnlyList<string> favoriteGames)
		{
			return new TPlayerAttributesFilter
			{
				guidAttributes = attributes.Count == 0 ? null : attributes
					.Select(type => new TPlayerGuidAttributeFilter { attributeType = TLConverter.PrepareGuid(type) }).ToArray(),
				favoriteGameLocal = favoriteGames.Count == 0 ? null : new TStringFilter { includes = favoriteGames.ToArray() }
			};
		}
	}
}
