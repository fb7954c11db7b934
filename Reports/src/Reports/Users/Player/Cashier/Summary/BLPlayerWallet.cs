/*
 * Report row for one player wallet built from a transport object. The constructor converts the
 * transport's money amounts, player id and wallet type id into business types. It looks up the
 * wallet's currency code in the session cache for the given server and bundles the preferred and
 * visible flags into a WalletStatus. Properties with DisplayText attributes carry labels, some
 * gated by Feature keys, and GetOrderProperties fixes their order. The wallet actions in this
 * folder read WalletType and Preferred to decide whether they apply.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Wallet;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Summary
{
    [ClassVersion("1.3")]
    internal class BLPlayerWallet : BLReportBase
    {
        private readonly Money balance;
        private readonly Money bonus;
        private readonly Money gameBonus;
        private readonly Money cash;
        private readonly BLBaseGUID playerGuid;
        private readonly string playerLogin;
        private readonly Money tournamentMoney;
        private readonly string currencyCode;
        private readonly BLBaseGUID walletType;
        private readonly WalletStatus walletStatus;

        /// <summary>
        /// Sets every field from the transport; all values are fixed after construction since the
        /// fields are readonly.
        /// </summary>
        protected BLPlayerWallet(TPlayerWallet transport, IServer server)
            : base(transport, server)
        {
            balance = TLConverter.GetMoney(transport.balance);
            bonus = TLConverter.GetMoney(transport.bonus);
            gameBonus = TLConverter.GetMoney(transport.gameBonus);
            cash = TLConverter.GetMoney(transport.cash);
            playerGuid = TLConverter.GetBaseGUID(transport.playerGuid);
            playerLogin = transport.playerLogin;
            // Only tournament money is converted with Constants.WalletPocket; the other amounts
            // use the single-argument GetMoney.
            tournamentMoney = TLConverter.GetMoney(transport.tournamentMoney, Constants.WalletPocket);
            // The same transport wallet type is converted twice: this copy feeds the per-server
            // currency code lookup, and the one below is stored as WalletType.
            BLBaseGUID currencyType = TLConverter.GetBaseGUID(transport.walletType);
            currencyCode = SessionDataCache.Instance[server].GetWalletCurrencyCode(currencyType);
            walletType = TLConverter.GetBaseGUID(transport.walletType);
            // Preferred and visible exist only inside WalletStatus, which also produces the Status
            // text.
            walletStatus = new WalletStatus(transport.preferred, transport.visible);
        }

        /// <summary>
        /// Leaves every field at its default, so all getters return defaults on an instance made
        /// this way.
        /// </summary>
        protected BLPlayerWallet()
        {
        }

        [CommonCategory]
        [DisplayText("Balance")]
        public Money Balance => balance;

        [CommonCategory]
        [DisplayText(" - BM")]
        [Feature(FeatureKeys.BONUS_MONEY)]
        public Money Bonus => bonus;

        [CommonCategory]
        [DisplayText("GB")]
        [Feature(FeatureKeys.GAME_BONUS)]
        public Money GameBonus => gameBonus;

        [CommonCategory]
        [DisplayText(" - Cash")]
        public Money Cash => cash;

        [CommonCategory]
        [DisplayText("Player")]
        public string PlayerLogin => playerLogin;

        [CommonCategory]
        [DisplayText("Status")]
        public string Status => walletStatus.Status;

        [CommonCategory]
        [DisplayText("TM")]
        [Feature(FeatureKeys.TOURNAMENT_MONEY)]
        public Money TournamentMoney => tournamentMoney;

        [CommonCategory]
        [DisplayText("Wallet")]
        public string CurrencyCode => currencyCode;

        public BLBaseGUID PlayerGuid => playerGuid;

        public BLBaseGUID WalletType => walletType;

        public bool Preferred => walletStatus.Preferred;
        public bool Visible => walletStatus.Visible;

        public override string GetCaption()
        {
            return "Summary";
        }

        /// <summary>
        /// Entries must match property names exactly; PlayerGuid, WalletType, Preferred and Visible
        /// are not in this list.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] { "PlayerLogin", "CurrencyCode", "Status", "Balance", "Cash", "Bonus", "GameBonus", "TournamentMoney" };
        }
    }
}
