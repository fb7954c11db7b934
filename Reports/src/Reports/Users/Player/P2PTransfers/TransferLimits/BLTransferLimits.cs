/*
 * Holds one wallet's P2P transfer limits as a report row. The row is built from the server's
 * TTransferLimits and turned back into one by GetTransport, so every field read in the constructor
 * must also be written in GetTransport, or an edit to it is lost on save. Money amounts go through
 * TLConverter both ways. The player is kept only so it can be sent back. GetOrderProperties fixes
 * the display order of the six editable values.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.TransferLimits
{
    /// <summary>
    /// Limits of the transfers between players in one wallet: the largest single transfer, and the
    /// number and sum of transfers in a period of days. The common limits have no player.
    /// </summary>
    [ClassVersion("1.0")]
    internal class BLTransferLimits : BLReportBase
    {
        /// <summary>
        /// Not displayed or editable. It is taken from the transport and put back in GetTransport,
        /// so the server receives the same player value it sent.
        /// </summary>
        private readonly TPlayer player;

        /// <summary>
        /// Leaves every value at its default, including a null Wallet and player.
        /// </summary>
        protected BLTransferLimits()
        {
        }

        /// <summary>
        /// Copies each transport field into its property; the two money fields are converted with
        /// TLConverter.GetMoney.
        /// </summary>
        protected BLTransferLimits(TTransferLimits transport, IServer server)
            : base(transport, server)
        {
            player = transport.player;
            Wallet = transport.wallet.GetBaseGUID();
            Enabled = transport.enabled;
            SameWalletOnly = transport.sameWalletOnly;
            MaxSingleTransfer = TLConverter.GetMoney(transport.maxSingleTransfer);
            TransfersNumberLimitForPeriod = transport.transfersNumberLimitForPeriod;
            TransfersLimitForPeriod = TLConverter.GetMoney(transport.transfersLimitForPeriod);
            LimitPeriodDays = transport.limitPeriodDays;
        }

        /// <summary>
        /// Get-only and without display attributes, so the wallet a row belongs to is carried but
        /// is not offered as an editable value.
        /// </summary>
        public BLBaseGUID Wallet { get; }

        [CommonCategory]
        [DisplayText("Enabled")]
        public bool Enabled { get; set; }

        [CommonCategory]
        [DisplayText("Same wallet only")]
        public bool SameWalletOnly { get; set; }

        [CommonCategory]
        [DisplayText("Max single transfer")]
        public Money MaxSingleTransfer { get; set; }

        [CommonCategory]
        [DisplayText("Transfers number for period")]
        public int TransfersNumberLimitForPeriod { get; set; }

        [CommonCategory]
        [DisplayText("Transfers sum for period")]
        public Money TransfersLimitForPeriod { get; set; }

        [CommonCategory]
        [DisplayText("Period, days")]
        public int LimitPeriodDays { get; set; }

        public override string GetCaption()
        {
            return "P2P transfers limits";
        }

        /// <summary>
        /// Builds a new transport on every call from the current property values, so values changed
        /// after loading, such as by the edit dialog, are the ones sent.
        /// </summary>
        public override object GetTransport()
        {
            return new TTransferLimits
            {
                player = player,
                wallet = Wallet.PrepareGuid(),
                enabled = Enabled,
                sameWalletOnly = SameWalletOnly,
                maxSingleTransfer = TLConverter.PrepareMoney(MaxSingleTransfer),
                transfersNumberLimitForPeriod = TransfersNumberLimitForPeriod,
                transfersLimitForPeriod = TLConverter.PrepareMoney(TransfersLimitForPeriod),
                limitPeriodDays = LimitPeriodDays
            };
        }

        /// <summary>
        /// The names come from nameof, so renaming a property keeps this list in step. Wallet is
        /// not in the list.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(Enabled),
                nameof(SameWalletOnly),
                nameof(MaxSingleTransfer),
                nameof(TransfersNumberLimitForPeriod),
                nameof(TransfersLimitForPeriod),
                nameof(LimitPeriodDays)
            };
        }
    }
}
