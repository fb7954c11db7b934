/*
 * Multi-select combo of pocket wallets grouped by category, built from PocketWalletCategories for
 * the wallet attributes that a CurrencySelectorAttribute names. The selected items are turned into
 * wallet ids: every selected wallet, or only those whose pocket is Cash or Tm. Cloning goes
 * through Create and CopyTo, so any new field must be copied there too.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter
{
	internal class MultiPocketWalletSelector : GroupedComboItemsMultiSelector<PocketWallet, string>
	{
		private BLWalletPocket walletPockets;

		/// <summary>
		/// Used only by Create to make an empty instance that CopyTo then fills.
		/// </summary>
		private MultiPocketWalletSelector()
		{
		}

		public MultiPocketWalletSelector(SelectorParameters parameters)
		{
			walletPockets = SessionDataCache.Instance[parameters.Server].Constants.WalletPocket;
			// Any CurrencySelectorAttribute subclass is accepted; its WalletAttributes decide
			// which pockets are listed.
			CurrencySelectorAttribute attribute = parameters.Attribute as CurrencySelectorAttribute;
			if (attribute == null)
			{
				throw new TorsatraException("Wrong selector attribute. Use CurrencySelectorAttribute");
			}
			Init(attribute.WalletAttributes, parameters.Server);
		}

		private void Init(WalletAttributes walletAttribute, IServer server)
		{
			// Maps each category caption to its pocket wallets wrapped as combo items, each
			// captioned by PocketWallet.ToString, which is its Caption.
			IReadOnlyDictionary<string, IReadOnlyList<ComboDictionaryItem<PocketWallet>>> pockets = new PocketWalletCategories(walletAttribute, server, true).Categories.ToDictionary((KeyValuePair<string, IReadOnlyList<PocketWallet>> pair) => pair.Key, (KeyValuePair<string, IReadOnlyList<PocketWallet>> pair) => GetItems(pair.Value.ToList()));
			base.Init(pockets, true);
		}

		private static IReadOnlyList<ComboDictionaryItem<PocketWallet>> GetItems(IReadOnlyList<PocketWallet> pocketWallets)
		{
			return (from pocketWallet in pocketWallets
				select new ComboDictionaryItem<PocketWallet>(pocketWallet, pocketWallet.ToString())).ToList();
		}

		protected override GroupedComboItemsMultiSelector<PocketWallet, string> Create()
		{
			return new MultiPocketWalletSelector();
		}

		/// <summary>
		/// The base copies its own state, and this adds walletPockets.
		/// </summary>
		protected override void CopyTo(GroupedComboItemsMultiSelector<PocketWallet, string> filter)
		{
			base.CopyTo(filter);
			((MultiPocketWalletSelector)(object)filter).walletPockets = walletPockets;
		}

		public IReadOnlyList<BLBaseGUID> GetWallets()
		{
			// Distinct keeps one id per wallet when several of its pockets are selected, such as
			// both the Cash and the Tm pocket of one wallet.
			return base.GetSelectedIds().Select((PocketWallet pocketWallet) => pocketWallet.Wallet).Distinct().ToList();
		}

		public IReadOnlyList<BLBaseGUID> GetCashWallets()
		{
			return GetPocketWallets(PocketType.Cash);
		}

		public IReadOnlyList<BLBaseGUID> GetTmWallets()
		{
			return GetPocketWallets(PocketType.Tm);
		}

		/// <summary>
		/// Unlike GetWallets, no de-duplication is done; an item whose Pocket is null never
		/// matches.
		/// </summary>
		private IReadOnlyList<BLBaseGUID> GetPocketWallets(PocketType poket)
		{
			return (from wallet in base.GetSelectedIds()
				where wallet.Pocket == poket
				select wallet into pocketWallet
				select pocketWallet.Wallet).ToList();
		}
	}
}
