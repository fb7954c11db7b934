/*
 * Shows one fee band of the transaction fees report, built once from a TTransactionFee. The
 * payment system, operation and currency ids become TypesSelectors against server dictionaries so
 * they display by name. The user becomes an explorer link when present. Amounts are converted to
 * decimals, and stay nullable where a bound may be open or a min or max fee absent.
 * GetOrderProperties gives the column order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers
{
    /// <summary>
    /// Row of the fees report: one fee band of a payment system and operation, either a player's
    /// own (Player set) or a shared default.
    /// </summary>
    [ClassVersion("1.0")]
    internal class BLTransactionFeeFromPlayers : BLReportBase
    {
        /// <summary>
        /// Leaves every property at its default; only the transport constructor fills them.
        /// </summary>
        protected BLTransactionFeeFromPlayers()
        {
        }

        protected BLTransactionFeeFromPlayers(TTransactionFee transport, IServer server)
            : base(transport, server)
        {
            // User is null for a shared default band. Player then stays null too, and the Player
            // column has no link.
            User = TLConverter.GetUser(transport.user, server);
            if (User != null)
            {
                Player = new UserExplorerLink(User);
            }
            PaymentSystem = TLConverter.GetTypesSelector("SYNTH_PAYMENT_SYSTEMS", server, transport.paymentSystem);
            OperationType = TLConverter.GetTypesSelector("DYID_TRANSACTION_OPERATIONS", server, transport.operationType);
            Currency = TLConverter.GetTypesSelector("DYID_CURRENCY", server, transport.currency);
            // Bounds stay nullable, and a missing bound leaves that side of the range open.
            LowerBound = transport.lowerBound.GetDecimalNullable();
            UpperBound = transport.upperBound.GetDecimalNullable();
            // Flat and percent fees use GetDecimal rather than the nullable form, so these
            // properties always hold a number.
            FlatFee = transport.flatFee.GetDecimal();
            PercentFee = transport.percentFee.GetDecimal();
            MinFee = transport.minFee.GetDecimalNullable();
            MaxFee = transport.maxFee.GetDecimalNullable();
            // @default escapes the C# keyword. The value says whether this is a shared band.
            Default = transport.@default;
        }

        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public UserExplorerLink Player { get; }

        [CommonCategory]
        [DisplayText("Payment system")]
        public TypesSelector PaymentSystem { get; }

        [CommonCategory]
        [DisplayText("Operation")]
        public TypesSelector OperationType { get; }

        [CommonCategory]
        [DisplayText("Currency")]
        public TypesSelector Currency { get; }

        [CommonCategory]
        [DisplayText("From amount")]
        public decimal? LowerBound { get; }

        [CommonCategory]
        [DisplayText("To amount")]
        public decimal? UpperBound { get; }

        [CommonCategory]
        [DisplayText("Flat fee")]
        public decimal FlatFee { get; }

        [CommonCategory]
        [DisplayText("Fee, %")]
        public decimal PercentFee { get; }

        [CommonCategory]
        [DisplayText("Min fee")]
        public decimal? MinFee { get; }

        [CommonCategory]
        [DisplayText("Max fee")]
        public decimal? MaxFee { get; }

        [CommonCategory]
        [DisplayText("Default")]
        public bool Default { get; }

        /// <summary>
        /// Null for a shared default band.
        /// </summary>
        public BLUser User { get; }

        public override string GetCaption()
        {
            return "Transaction fee";
        }

        /// <summary>
        /// Player comes first, then the payment system, operation and currency that identify a
        /// band, then its bounds and fee parts. User itself is not listed; Player shows it.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(Player),
                nameof(PaymentSystem),
                nameof(OperationType),
                nameof(Currency),
                nameof(LowerBound),
                nameof(UpperBound),
                nameof(FlatFee),
                nameof(PercentFee),
                nameof(MinFee),
                nameof(MaxFee),
                nameof(Default)
            };
        }
    }
}
