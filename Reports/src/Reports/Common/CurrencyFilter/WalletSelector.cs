using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter
{
	/// <summary>
	/// Picks one wallet among those of the given kinds, the first one at the start.
	/// </summary>
	internal class WalletSelector : TypesSelector
	{
		public WalletSelector(WalletAttributes walletAttributes, IServer server)
			: this(SessionDataCache.Instance[server].GetWalletTypes(walletAttributes).ToDictionary(pair => pair.Key, pair => pair.Value.Name))
		{
		}

		private WalletSelector(IReadOnlyDictionary<BLBaseGUID, string> wallets)
			: base(wallets, wallets.Keys.FirstOrDefault())
		{
		}

		public BLBaseGUID SelectedWalletId => Selected;
	}
}
