using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.Common
{
    /// <summary>
    /// What the transfer form shows and what the user chose in it; the form reports its changes
    /// through the delegates and learns of the answers through the On... ones.
    /// </summary>
    internal class TransferBean
    {
        public string Referrer { get; set; }

        public string User { get; set; }

        public ComboDictionaryItems<BLBaseGUID> TransferTypesItems { get; set; }

        /// <summary>
        /// The wallets of the paying side, loaded for the direction chosen.
        /// </summary>
        public List<BLWalletType> WalletTypes { get; set; }

        public BLWalletType SelectedWalletType { get; set; }

        public string CurrencyCode { get; set; }

        public Money ReferrerBalance { get; set; }

        public Money UserBalance { get; set; }

        public decimal TransferAmount { get; set; }

        public string Comment { get; set; }

        public IFormatProvider FormatProvider { get; set; }

        public Action TransferTypeChanged { get; set; }

        public Action WalletChanged { get; set; }

        public Func<bool> Validate { get; set; }

        public Action Save { get; set; }

        public Action<bool> OnLoaded { get; set; }

        public Action<bool> OnBalanceLoaded { get; set; }

        public Action<bool> OnSave { get; set; }
    }
}
