/*
 * Reads the wallet kinds from the field's attribute, looks up the matching wallets in the server's
 * cached session data, and groups them by currency code into lists of combo items. The grouped
 * lists are then handed to the base class. Create returns a bare instance made with the private
 * constructor, which does no session lookup.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter
{
	/// <summary>
	/// Multi-select of wallets grouped by their currency code, offering the wallet kinds of the
	/// field's CurrencySelectorAttribute (all wallets without one); all are selected at first.
	/// </summary>
	internal class WalletGroupedMultiSelector : GroupedComboItemsMultiSelector<BLBaseGUID, string>
	{
		private WalletGroupedMultiSelector()
		{
		}

		public WalletGroupedMultiSelector(SelectorParameters parameters)
		{
			WalletAttributes walletAttributes = (parameters.Attribute as CurrencySelectorAttribute)?.WalletAttributes ?? WalletAttributes.All;
			BLSessionData sessionData = SessionDataCache.Instance[parameters.Server];
			// Wallets that share a currency code fall into one group, for example two wallets
			// coded "USD" become one "USD" entry with two items, each keeping the wallet id and
			// its Name.
			IReadOnlyDictionary<string, IReadOnlyList<ComboDictionaryItem<BLBaseGUID>>> wallets = sessionData.GetWalletTypes(walletAttributes)
				.GroupBy(pair => sessionData.GetWalletCurrencyCode(pair.Key))
				.ToDictionary(group => group.Key,
				              group => (IReadOnlyList<ComboDictionaryItem<BLBaseGUID>>)group
					              .Select(pair => new ComboDictionaryItem<BLBaseGUID>(pair.Key, pair.Value.Name)).ToList());
			Init(wallets, true);
		}

		protected override GroupedComboItemsMultiSelector<BLBaseGUID, string> Create()
		{
			return new WalletGroupedMultiSelector();
		}
	}
}
