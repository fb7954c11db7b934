/*
 * Turns one payment-means row from the transport layer into a read-only report item. The
 * constructor does all the work. It keeps type and status as GUIDs for code and also resolves them
 * to display text through dictionary selectors. It copies the number and details, wraps the user
 * in an explorer link and turns the dates into nullable DateTime values. Properties that carry
 * CommonCategory and DisplayText have a caption for the report; PaymentMeansType and Status keep
 * only the raw GUIDs.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean
{
    /// <summary>
    /// One stored payment means of a user: its type, number, status, details and the approved
    /// deposits and withdrawals made with it.
    /// </summary>
    [Serializable]
    internal class BLPaymentMeansListItem : BLReportBase
    {
        public BLPaymentMeansListItem(TPaymentMeansListItem transport, IServer server)
            : base(transport, server)
        {
            // The same transport type is read twice: once as a GUID and once as the dictionary's
            // display text.
            PaymentMeansType = TLConverterBase.GetBaseGUID(transport.type);
            Type = TLConverter.GetTypesSelector("DYID_PAYMENT_MEANS_TYPE", server, transport.type).GetCurrentItemText;
            Number = transport.pmNumber;
            Status = TLConverterBase.GetBaseGUID(transport.status);
            StatusName = TLConverter.GetTypesSelector("DYID_PAYMENT_MEAN_STATUSES", server, transport.status).GetCurrentItemText;
            Details = transport.details;
            // With no user, User is never assigned and stays null, so the item has no user link.
            BLUser user = TLConverter.GetUser(transport.user, server);
            if (user != null)
                User = new UserExplorerLink(user, true);
            // All four dates are DateTime?, so each one may be empty.
            CreationDate = TLConverterBase.GetDateTimeNullable(transport.creationDate);
            LastUpdate = TLConverterBase.GetDateTimeNullable(transport.lastUpdate);
            Deposits = transport.approvedDepositsNumber;
            LastDeposits = TLConverterBase.GetDateTimeNullable(transport.lastApprovedDepositsDate);
            Withdrawals = transport.approvedWithdrawalsNumber;
            LastWithdrawals = TLConverterBase.GetDateTimeNullable(transport.lastApprovedWithdrawalsDate);
        }

        public BLBaseGUID PaymentMeansType { get; }

        [CommonCategory]
        [DisplayText("Type")]
        public string Type { get; }

        [CommonCategory]
        [DisplayText("Number")]
        public string Number { get; }

        [CommonCategory]
        [DisplayText("User")]
        public UserExplorerLink User { get; }

        public BLBaseGUID Status { get; }

        [CommonCategory]
        [DisplayText("Status")]
        public string StatusName { get; }

        [CommonCategory]
        [DisplayText("Details")]
        public string Details { get; }

        [CommonCategory]
        [DisplayText("Approved deposits")]
        public int Deposits { get; }

        [CommonCategory]
        [DisplayText("Last deposit")]
        public DateTime? LastDeposits { get; }

        [CommonCategory]
        [DisplayText("Approved withdrawals")]
        public int Withdrawals { get; }

        [CommonCategory]
        [DisplayText("Last withdrawal")]
        public DateTime? LastWithdrawals { get; }

        /// <summary>
        /// "G" is the .NET general date and long time pattern of the current culture.
        /// </summary>
        [CommonCategory]
        [DisplayText("Created")]
        [DisplayFormatString("G")]
        public DateTime? CreationDate { get; }

        [CommonCategory]
        [DisplayText("Last update")]
        [DisplayFormatString("G")]
        public DateTime? LastUpdate { get; }

        /// <summary>
        /// nameof yields "User", and the compiler keeps that string in step if the property is
        /// renamed.
        /// </summary>
        public override string DefaultExplorer => nameof(User);
    }
}
