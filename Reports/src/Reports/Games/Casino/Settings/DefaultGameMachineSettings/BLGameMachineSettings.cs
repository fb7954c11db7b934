/*
 * Holds one game's default machine values taken from a TSlotMachineSettings, and turns the edited
 * values back into one in GetTransport. Each money amount is split into a decimal shown for
 * editing and a wallet kept privately. GetTransport joins them again, so only the amounts can
 * change. GameName and Enabled are marked read-only for property editors.
 */
using System.ComponentModel;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.DefaultGameMachineSettings
{
    /// <summary>
    /// A game's default machine setting: the payout, bank, coin and jackpot that a machine of the
    /// game starts with, and whether the setting is enabled. The game is not edited; the amounts
    /// keep their wallets.
    /// </summary>
    internal class BLGameMachineSettings : BLReportBase
    {
        /// <summary>
        /// Set only from the incoming transport. GetTransport puts them back unchanged next to
        /// whatever amount was edited.
        /// </summary>
        private readonly BLBaseGUID bankWallet;
        private readonly BLBaseGUID coinWallet;

        public BLGameMachineSettings(TSlotMachineSettings transport, IServer server)
            : base(transport, server)
        {
            GameName = transport.gameName;
            PayoutPercent = transport.payoutPercent;
            Money bank = TLConverter.GetMoney(transport.bankAmount);
            BankAmount = bank.Value;
            bankWallet = bank.Wallet;
            Money coin = TLConverter.GetMoney(transport.coinValue);
            CoinValue = coin.Value;
            coinWallet = coin.Wallet;
            UseJackpot = transport.useJackpot;
            Enabled = transport.active;
        }

        /// <summary>
        /// ReadOnly(true) from System.ComponentModel tells property editors not to allow changes.
        /// The getter-only property cannot be set in code either.
        /// </summary>
        [CommonCategory]
        [DisplayText("Game")]
        [ReadOnly(true)]
        public string GameName { get; }

        [CommonCategory]
        [DisplayText("Bank payout %")]
        public double PayoutPercent { get; set; }

        [CommonCategory]
        [DisplayText("Bank amount")]
        public decimal BankAmount { get; set; }

        [CommonCategory]
        [DisplayText("Coin value")]
        public decimal CoinValue { get; set; }

        [CommonCategory]
        [DisplayText("Jackpot")]
        public bool UseJackpot { get; set; }

        /// <summary>
        /// Has a setter, yet is marked read-only, so editors display it but do not change it.
        /// </summary>
        [CommonCategory]
        [DisplayText("Enabled")]
        [ReadOnly(true)]
        public bool Enabled { get; set; }

        public override string GetCaption()
        {
            return "Default game machine settings";
        }

        public override string ToString()
        {
            // For a game "Roulette" this gives "Default game machine settings of Roulette".
            return GetCaption() + " of " + GameName;
        }

        public override object GetTransport()
        {
            // A settings object without a Guid sends a null guid.
            return new TSlotMachineSettings
            {
                guid = Guid?.GetGuid(),
                gameName = GameName,
                payoutPercent = PayoutPercent,
                bankAmount = TLConverter.PrepareMoney(new Money(BankAmount, bankWallet)),
                coinValue = TLConverter.PrepareMoney(new Money(CoinValue, coinWallet)),
                useJackpot = UseJackpot,
                active = Enabled
            };
        }
    }
}
