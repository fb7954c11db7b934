using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes.Filters
{
	/// <summary>
	/// Multi-select of the server's own games by name, for the player's favorite game; none is
	/// selected at first, which puts no restriction on the players.
	/// </summary>
	internal class FavoriteGameMultiSelector : GroupedComboItemsMultiSelector<string, string>
	{
		/// <summary>
		/// Used only by Create. The copy gets its state through CopyTo.
		/// </summary>
		private FavoriteGameMultiSelector()
		{
		}

		public FavoriteGameMultiSelector(SelectorParameters parameters)
		{
			IReadOnlyList<ComboDictionaryItem<string>> games = SessionDataCache.Instance[parameters.Server].GamesConfig.GamesDictionary.Values
				.Select(game => new ComboDictionaryItem<string>(game.Name, game.Caption)).ToList();
			Init(new Dictionary<string, IReadOnlyList<ComboDictionaryItem<string>>> { { "Games", games } }, false);
		}

		/// <summary>
		/// The names of the games that may be the player's favorite.
		/// </summary>
		public IReadOnlyList<string> States => GetSelectedIds();

		protected override GroupedComboItemsMultiSelector<string, string> Create()
		{
			return new FavoriteGameMultiSelector();
		}
	}
}
