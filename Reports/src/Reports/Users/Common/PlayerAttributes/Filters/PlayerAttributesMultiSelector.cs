using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters
{
	/// <summary>
	/// Multi-select of the server's player attribute types; none is selected at first, which puts
	/// no restriction on the players.
	/// </summary>
	internal class PlayerAttributesMultiSelector : GroupedComboItemsMultiSelector<BLBaseGUID, string>
	{
		/// <summary>
		/// Used only by Create. The copy gets its state through CopyTo.
		/// </summary>
		private PlayerAttributesMultiSelector()
		{
		}

		public PlayerAttributesMultiSelector(SelectorParameters parameters)
		{
			IReadOnlyList<ComboDictionaryItem<BLBaseGUID>> attributes = AllDictionaries.Instance
				.GetDictionary("DYID_PLAYER_ATTRIBUTE_TYPE", parameters.Server)
				.Select(pair => new ComboDictionaryItem<BLBaseGUID>(pair.Key, pair.Value)).ToList();
			Init(new Dictionary<string, IReadOnlyList<ComboDictionaryItem<BLBaseGUID>>> { { "Attributes", attributes } }, false);
		}

		/// <summary>
		/// The attribute types that a player must have.
		/// </summary>
		public IReadOnlyList<BLBaseGUID> States => GetSelectedIds();

		protected override GroupedComboItemsMultiSelector<BLBaseGUID, string> Create()
		{
			return new PlayerAttributesMultiSelector();
		}
	}
}
