/*
 * Builds the fee bands, their last change time and the fee-taking payment systems from a server
 * transport. Missing arrays become empty collections, so callers never meet a null list or
 * dictionary. Each fee's currency id is turned into a code through the session cache's currency
 * codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers
{
    /// <summary>
    /// The fee bands of one payment system and operation, for a player or the shared defaults, with
    /// the time they last changed and the payment systems that take fees.
    /// </summary>
    internal class BLTransactionFees : BLBase
    {
        public BLTransactionFees(TTransactionFees transport, IServer server)
            : base(transport, server)
        {
            IDictionary<BLBaseGUID, string> codes = SessionDataCache.Instance[server].GetCurrencyCodes();
            Fees = (transport.fees ?? new TTransactionFee[0])
                .Select(fee =>
                {
                    BLBaseGUID currency = fee.currency.GetBaseGUID();
                    // A fee with no currency, or with a currency the cache has no code for, gets a
                    // null code instead of failing.
                    return new BLTransactionFeeSettings(fee, currency != null && codes.TryGetValue(currency, out string code) ? code : null);
                })
                .ToList();
            // When the server sends no date, DateTime.MinValue stands in.
            ModificationDate = transport.modificationDate ?? DateTime.MinValue;
            // Keyed by payment system id; two systems with the same id make ToDictionary throw.
            PaymentSystems = (transport.paymentSystems ?? new TTransactionFeePaymentSystem[0])
                .Select(system => new BLTransactionFeePaymentSystem(system))
                .ToDictionary(system => system.Id);
        }

        public IReadOnlyList<BLTransactionFeeSettings> Fees { get; }

        public DateTime ModificationDate { get; }

        public IReadOnlyDictionary<BLBaseGUID, BLTransactionFeePaymentSystem> PaymentSystems { get; }
    }
}
