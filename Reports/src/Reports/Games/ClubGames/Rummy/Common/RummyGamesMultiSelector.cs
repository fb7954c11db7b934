using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Common
{
	/// <summary>
	/// Multi-select of the server's rummy games, grouped by the currency of their wallet; all are
	/// selected at first.
	/// </summary>
	internal class RummyGamesMultiSelector : GroupedComboItemsMultiSelector<BLBaseGame, string>
	{
		/// <summary>
		/// Used only by Create. The copy gets its state through CopyTo.
		/// </summary>
		private RummyGamesMultiSelector()
		{
		}

		public RummyGamesMultiSelector(SelectorParameters parameters)
		{
			BLSessionData sessionData = SessionDataCache.Instance[parameters.Server];
			IReadOnlyDictionary<string, IReadOnlyList<ComboDictionaryItem<BLBaseGame>>> games = sessionData.GamesConfig.RummyGamesDictionary.Values
				.GroupBy(game => sessionData.GetWalletCurrencyCode(game.Wallet))
				.ToDictionary(group => group.Key,
				              group => (IReadOnlyList<ComboDictionaryItem<BLBaseGame>>)group
					              .Select(game => new ComboDictionaryItem<BLBaseGame>(game, game.Caption)).ToList());
			Init(games, true);
		}

		/// <summary>
		/// Names of the selected games that are played from one of the wallets.
		/// </summary>
		public IEnumerable<string> GetGameNames(IEnumerable<BLBaseGUID> walletIds)
		{
			var wallets = new HashSet<BLBaseGUID>(walletIds);
			return GetSelectedIds().Where(game => wallets.Contains(game.Wallet)).Select(game => game.Name);
		}

		protected override GroupedComboItemsMultiSelector<BLBaseGame, string> Create()
		{
			return new RummyGamesMultiSelector();
		}
	}
}
