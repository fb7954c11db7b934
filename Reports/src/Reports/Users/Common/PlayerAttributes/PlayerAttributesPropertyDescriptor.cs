using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes
{
	/// <summary>
	/// Shows a player's attributes by the names that DYID_PLAYER_ATTRIBUTE_TYPE gives their ids;
	/// an id the dictionary lacks (e.g. of a feature that is off) is left out.
	/// </summary>
	internal class PlayerAttributesPropertyDescriptor : ReportPropertyDescriptor<IReadOnlyList<PlayerAttribute>>
	{
		public PlayerAttributesPropertyDescriptor()
		{
			HasValueFormatter(Format, string.Empty);
		}

		private static string Format(IReadOnlyList<PlayerAttribute> attributes, BLReportBase context)
		{
			GUIDDictionary names = AllDictionaries.Instance.GetDictionary("DYID_PLAYER_ATTRIBUTE_TYPE", context.Server);
			return string.Join(", ", attributes.Where(attribute => names.ContainsKey(attribute.Guid)).Select(attribute => names[attribute.Guid]));
		}
	}
}
