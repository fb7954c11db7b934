/*
 * Converts a wallet-settings transport into editable properties for a property card, and back
 * again. The constructor copies each field: the two reset period types become selectors over the
 * reset-period dictionary, and the two reset values become decimals. GetTransport rebuilds a
 * transport from the current property values. The wallet of each reset value is never shown for
 * editing; it is kept in a private field so that it goes back to the server unchanged.
 * GetOrderProperties fixes the order in which the card lists the properties.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.WalletExchangeSettings
{
    /// <summary>
    /// The wallet settings, shown as a card: whether players may exchange between wallets, and how
    /// often and to what value the play money and token balances are reset.
    /// </summary>
    [ClassVersion("1.0")]
    internal class BLWalletSettings : BLReportBase
    {
        /// <summary>
        /// The wallet of the play money reset value as received; it is null when the transport had
        /// no reset value.
        /// </summary>
        private readonly TGuid playMoneyWallet;
        private readonly TGuid tokensWallet;

        /// <summary>
        /// Leaves every property at its default value and both wallets null.
        /// </summary>
        protected BLWalletSettings()
        {
        }

        protected BLWalletSettings(TWalletSettings transport, IServer server)
            : base(transport, server)
        {
            AllowWalletExchanges = transport.allowWalletExchanges;
            PlayMoneyResetPeriodCount = transport.playMoneyResetPeriodCount;
            PlayMoneyResetPeriodType = TLConverter.GetTypesSelector(DictionariesEnum.DYID_WALLET_SETTINGS_RESET_PERIOD, server, transport.playMoneyResetPeriodType);
            // A missing reset value reads as 0, so the card shows 0 instead of failing; the
            // matching wallet then stays null.
            PlayMoneyResetValue = transport.playMoneyResetValue?.value.GetDecimal() ?? 0m;
            playMoneyWallet = transport.playMoneyResetValue?.wallet;
            TokensResetPeriodCount = transport.tokensResetPeriodCount;
            TokensResetPeriodType = TLConverter.GetTypesSelector(DictionariesEnum.DYID_WALLET_SETTINGS_RESET_PERIOD, server, transport.tokensResetPeriodType);
            TokensResetValue = transport.tokensResetValue?.value.GetDecimal() ?? 0m;
            tokensWallet = transport.tokensResetValue?.wallet;
        }

        [CommonCategory]
        [DisplayText("Allow wallet exchanges")]
        public bool AllowWalletExchanges { get; set; }

        [CommonCategory]
        [DisplayText("Play money reset every")]
        public int PlayMoneyResetPeriodCount { get; set; }

        [CommonCategory]
        [DisplayText("Play money reset period")]
        public TypesSelector PlayMoneyResetPeriodType { get; set; }

        [CommonCategory]
        [DisplayText("Play money reset value")]
        public decimal PlayMoneyResetValue { get; set; }

        [CommonCategory]
        [DisplayText("Tokens reset every")]
        public int TokensResetPeriodCount { get; set; }

        [CommonCategory]
        [DisplayText("Tokens reset period")]
        public TypesSelector TokensResetPeriodType { get; set; }

        [CommonCategory]
        [DisplayText("Tokens reset value")]
        public decimal TokensResetValue { get; set; }

        public override string GetCaption()
        {
            return "Wallet settings";
        }

        /// <summary>
        /// Always sends both reset values, even when none was received. A value that was read as 0
        /// goes back as a TMoney of 0 with a null wallet.
        /// </summary>
        public override object GetTransport()
        {
            return new TWalletSettings
            {
                allowWalletExchanges = AllowWalletExchanges,
                playMoneyResetPeriodCount = PlayMoneyResetPeriodCount,
                playMoneyResetPeriodType = TLConverter.PrepareSelected(PlayMoneyResetPeriodType),
                playMoneyResetValue = new TMoney { value = PlayMoneyResetValue.PrepareDecimal(), wallet = playMoneyWallet },
                tokensResetPeriodCount = TokensResetPeriodCount,
                tokensResetPeriodType = TLConverter.PrepareSelected(TokensResetPeriodType),
                tokensResetValue = new TMoney { value = TokensResetValue.PrepareDecimal(), wallet = tokensWallet }
            };
        }

        /// <summary>
        /// Names come from nameof, so they stay in step when a property is renamed. The order
        /// matches the rows of the editing dialog.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(AllowWalletExchanges),
                nameof(PlayMoneyResetPeriodCount),
                nameof(PlayMoneyResetPeriodType),
                nameof(PlayMoneyResetValue),
                nameof(TokensResetPeriodCount),
                nameof(TokensResetPeriodType),
                nameof(TokensResetValue)
            };
        }
    }
}
