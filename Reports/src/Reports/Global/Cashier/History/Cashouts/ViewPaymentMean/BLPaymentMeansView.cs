/*
 * Builds a read-only view of one payment means from its transport object. Property lists become
 * GUID-to-text dictionaries, and the type and status GUIDs are resolved to display names through
 * the server's dictionaries. Deposit and withdrawal counts become short summary lines. Everything
 * is computed once in the constructor, and the properties only expose the results.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean
{
    internal class BLPaymentMeansView : BLBase
    {
        public BLPaymentMeansView(TPaymentMeansView transport, IServer server) : base(transport, server)
        {
            // Details and HistoricalDetails use the same filter, so a property with an empty value
            // is left out of both. A null list gives a null dictionary, not an empty one.
            Details = PrepareDetails(transport.details);
            HistoricalDetails = PrepareDetails(transport.historicalDetails);

            PaymentMeansNumber = transport.paymentMeansNumber;
            PaymentMeansType = new BLBaseGUID(transport.paymentMeansType);
            // PaymentMeansType must be set before this call, because the name lookup uses it.
            PaymentMeansTypeName = GetPaymentMeansTypeName(PaymentMeansType);
            User = new BLUser(transport.user, server);

            // For example, 3 approved deposits with a last date give "3 deposits, last on <local
            // date>". A count of zero or less gives "No deposits" and ignores the date.
            Deposits = GetOperationsInfo(transport.approvedDepositsNumber, transport.lastApprovedDepositsDate, "deposits");
            Withdrawals = GetOperationsInfo(transport.approvedWithdrawalsNumber, transport.lastApprovedWithdrawalsDate, "withdrawals");

            Status = GetPaymentMeansStatus(transport.status.GetBaseGUID());
        }

        private string GetPaymentMeansTypeName(BLBaseGUID paymentMeansType)
        {
            return AllDictionaries.Instance.GetDictionary("DYID_PAYMENT_MEANS_TYPE", Server)[paymentMeansType];
        }

        private string GetPaymentMeansStatus(BLBaseGUID status)
        {
            return AllDictionaries.Instance.GetDictionary("DYID_PAYMENT_MEAN_STATUSES", Server)[status];
        }

        private static string GetOperationsInfo(int operationsNumber, DateTime? lastOperationDate, string operationName)
        {
            if (operationsNumber <= 0)
            {
                return "No " + operationName;
            }

            return string.Format(new DateFormatProvider(), "{0} {1}, last on {2}", operationsNumber, operationName, TimeZoneManager.Instance.GetLocal(lastOperationDate));
        }

        public IReadOnlyDictionary<BLBaseGUID, string> Details { get; }

        public IReadOnlyDictionary<BLBaseGUID, string> HistoricalDetails { get; }

        public string PaymentMeansNumber { get; }

        public string Deposits { get; }

        public string Withdrawals { get; }

        public string Status { get; }

        public string PaymentMeansTypeName { get; }

        public BLBaseGUID PaymentMeansType { get; }

        public BLUser User { get; }

        private static IReadOnlyDictionary<BLBaseGUID, string> PrepareDetails(IEnumerable<TPaymentMeansPropertyView> details)
        {
            // Only properties whose xmlValidString value is non-empty are kept. ToDictionary
            // throws if two kept properties share the same GUID.
            return details?.Where(property => !string.IsNullOrEmpty(property.xmlValidString?.value)).ToDictionary(
                property => property.guid.GetBaseGUID(), property => TLConverter.ProcessXmlValidString(property.xmlValidString, false));
        }
    }
}
