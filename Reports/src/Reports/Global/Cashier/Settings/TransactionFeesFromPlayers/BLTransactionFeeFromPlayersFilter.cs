/*
 * Holds the filter of the fees report. It has three dictionary-backed list selectors for payment
 * systems, operations and currencies, plus an optional list of player ids set through
 * IGUIDListFilter. GetTransport turns them into a TTransactionFeesFilter for the server. The class
 * is serializable, but the player ids are not kept when it is serialized.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers
{
    /// <summary>
    /// Filter of the fees report; in a player's explorer it is limited to that player.
    /// </summary>
    [Serializable]
    [NoPaging]
    [ClassVersion("1.0")]
    internal class BLTransactionFeeFromPlayersFilter : BLReportBaseFilter, IGUIDListFilter
    {
        [DictionarySelector("SYNTH_PAYMENT_SYSTEMS", true)]
        private ListSelector paymentSystemTypes;

        [DictionarySelector("DYID_TRANSACTION_OPERATIONS", true)]
        private ListSelector operationTypes;

        [DictionarySelector("DYID_CURRENCY", true)]
        private ListSelector currencies;

        /// <summary>
        /// NonSerialized: a deserialized filter has ids null, and so sends no player list until Ids
        /// is set again.
        /// </summary>
        [NonSerialized]
        private BLGUIDList ids;

        public BLTransactionFeeFromPlayersFilter(IServer server)
            : base(server)
        {
        }

        /// <summary>
        /// Deserialization constructor; the base class restores the stored state.
        /// </summary>
        public BLTransactionFeeFromPlayersFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected BLTransactionFeeFromPlayersFilter()
        {
        }

        [FilterCategory]
        [DisplayText("Payment systems")]
        public ListSelector PaymentSystemTypes
        {
            get { return paymentSystemTypes; }
            set { paymentSystemTypes = value; }
        }

        [FilterCategory]
        [DisplayText("Operations")]
        public ListSelector OperationTypes
        {
            get { return operationTypes; }
            set { operationTypes = value; }
        }

        [FilterCategory]
        [DisplayText("Currencies")]
        public ListSelector Currencies
        {
            get { return currencies; }
            set { currencies = value; }
        }

        /// <summary>
        /// Explicit implementation, so ids are reachable only through IGUIDListFilter, not as a
        /// filter property.
        /// </summary>
        BLGUIDList IGUIDListFilter.Ids
        {
            get { return ids; }
            set { ids = value; }
        }

        public override object GetTransport()
        {
            // Each selector gives its own GUID array. Null ids send playerGuids null, so the
            // request carries no player list.
            return new TTransactionFeesFilter
            {
                paymentSystemTypes = paymentSystemTypes.PrepareGUIDArray(),
                operationTypes = operationTypes.PrepareGUIDArray(),
                currencies = currencies.PrepareGUIDArray(),
                playerGuids = ids == null ? null : TLConverter.PrepareGUIDArray(ids)
            };
        }

        /// <summary>
        /// Only the three selectors are ordered; the player ids are not a filter property.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] { nameof(PaymentSystemTypes), nameof(OperationTypes), nameof(Currencies) };
        }
    }
}
