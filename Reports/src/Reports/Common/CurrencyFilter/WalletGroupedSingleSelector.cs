using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter
{
	/// <summary>
	/// Single choice of a wallet, offered grouped by currency code: the wallet kinds of the
	/// field's CurrencySelectorAttribute (all wallets without one), narrowed to the wallets that
	/// games of its game kind are played from. With showUserPreferred nothing is chosen at first,
	/// which leaves each user's own preferred wallet; otherwise the first wallet is.
	/// </summary>
	internal class WalletGroupedSingleSelector : TypesSelector
	{
		public WalletGroupedSingleSelector(SelectorParameters parameters)
			: this(parameters.Server, (parameters.Attribute as CurrencySelectorAttribute)?.WalletAttributes ?? WalletAttributes.All,
			       (parameters.Attribute as CurrencySelectorAttribute)?.GameMetaTypeKeys ?? GameMetaType.None,
			       (parameters.Attribute as CurrencySelectorAttribute)?.ShowUserPreferred ?? false)
		{
		}

		public WalletGroupedSingleSelector(IServer server, WalletAttributes walletAttributes, GameMetaType gameType, bool showUserPreferred)
			: this(GetWallets(SessionDataCache.Instance[server], walletAttributes, gameType), showUserPreferred)
		{
			BLSessionData sessionData = SessionDataCache.Instance[server];
			Groups = Items.Keys.GroupBy(sessionData.GetWalletCurrencyCode)
				.ToDictionary(group => group.Key, group => (IReadOnlyList<BLBaseGUID>)group.ToList());
		}

		private WalletGroupedSingleSelector(IReadOnlyDictionary<BLBaseGUID, string> wallets, bool showUserPreferred)
			: base(wallets, showUserPreferred ? null : wallets.Keys.FirstOrDefault(), showUserPreferred)
		{
		}

		/// <summary>
		/// The wallet ids by currency code.
		/// </summary>
		public IReadOnlyDictionary<string, IReadOnlyList<BLBaseGUID>> Groups { get; }

		private static IReadOnlyDictionary<BLBaseGUID, string> GetWallets(BLSessionData sessionData, WalletAttributes walletAttributes, GameMetaType gameType)
		{
			IEnumerable<BLBaseGame> games;
			switch (gameType)
			{
				case GameMetaType.None:
					games = null;
					break;
				case GameMetaType.Remote:
					games = sessionData.GamesConfig.RemoteGamesDictionary.Values;
					break;
				case GameMetaType.Casino:
					games = sessionData.GamesConfig.RemoteGamesDictionary.Values.Where(game => game.Casino);
					break;
				default:
					games = sessionData.GamesConfig.GamesDictionary.Values.OfType<BLBaseClubGame>();
					break;
			}
			HashSet<BLBaseGUID> gameWallets = games == null ? null : new HashSet<BLBaseGUID>(games.Select(game => game.Wallet));
			return sessionData.GetWalletTypes(walletAttributes)
				.Where(pair => gameWallets == null || gameWallets.Contains(pair.Key))
				.ToDictionary(pair => pair.Key, pair => pair.Value.Name);
		}
	}
}
