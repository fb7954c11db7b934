/*
 * Turns a transport cashout-request record into a read-only report row. The constructor converts
 * the money amounts, dates, status, payment identifiers and texts once, and the attributed
 * properties then return the stored results for display. Derived classes pass their own transport
 * subtype to the protected constructor and decide what ContextId points at. The parameterless
 * constructor leaves every field at its default value. The initiator becomes either a plain
 * "Admin" login label or an initiator link, and stays null when the transport has no initiator.
 */
using System;
using System.Linq;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
    internal abstract class BLAbstractCashoutRequest : BLReportBase, INewContextObject
    {
        private readonly Money amount;
        private readonly Money canceledAmount;
        private readonly Money paidAmount;
        private readonly Money pendingAmount;
        private readonly DateTime dateCashout;
        private readonly DateTime playerRegDate;
        private readonly TypesSelector status;
        private readonly string adminComment;
        private readonly string userComment;
        private readonly BLBaseGUID paymentSystem;
        private readonly BLBaseGUID paymentMeans;
        private readonly bool hasStoredPaymentMeans;

        private readonly ExplorerLink initiatorLogin;
        private readonly string preferredPM;
        private readonly string cashoutDetails;

        /// <summary>
        /// Each subclass chooses the context entity; BLPlayerCashoutRequest returns the player's
        /// GUID, or null for users that are not players.
        /// </summary>
        public abstract BLGUID ContextId
        {
            get;
        }

        /// <summary>
        /// Leaves every readonly field at its default value, so all getters return null, zero or
        /// DateTime.MinValue.
        /// </summary>
        protected BLAbstractCashoutRequest()
        {
        }

        protected BLAbstractCashoutRequest(TAbstractCashoutRequest info, IServer server)
            : base(info, server)
        {
            hasStoredPaymentMeans = info.hasStoredPaymentMeans;

            amount = TLConverter.GetMoney(info.amount);
            canceledAmount = TLConverter.GetMoney(info.canceledAmount);
            paidAmount = TLConverter.GetMoney(info.paidAmount);
            pendingAmount = TLConverter.GetMoney(info.pendingAmount);

            dateCashout = TLConverterBase.GetDateTime(info.dateCashout);
            playerRegDate = TLConverterBase.GetDateTime(info.playerRegDate);
            // Status is not stored as the raw transport value; it is resolved through the named
            // types dictionary on the given server.
            status = TLConverter.GetTypesSelector("DYID_CASHOUT_REQUEST_OPERATION_TYPE", server, info.status);
            
            adminComment = info.adminComment;
            // A null separator makes Join a plain concatenation, and null parts count as empty.
            // For example, prefix "[web] " and comment "hi" give "[web] hi", and two nulls give an
            // empty string.
            userComment = string.Join(null, info.userCommentPrefix, info.userComment);
            paymentSystem = TLConverterBase.GetBaseGUID(info.paymentSystem);
            paymentMeans = TLConverterBase.GetBaseGUID(info.paymentMeans);
            // CommentToUser is a getter-only auto-property, so this constructor is the only place
            // it can be set.
            CommentToUser = info.commentToUser;

            // Without an initiator, initiatorLogin stays null and the Initiator column is empty.
            if (info.initiator != null)
            {
                var initiator = new BLInitiator(info.initiator);

                // For admins the link holds only text: "Admin" on the first line and the
                // initiator's name on the second, for example "Admin\nops1".
                if (info.admin)
                {
                    initiatorLogin = new UserExplorerLink("Admin\n" + initiator.Name);
                }
                else
                {
                    // Non-admin initiators get an InitiatorExplorerLink that is built with the
                    // server.
                    initiatorLogin = new InitiatorExplorerLink(new BLInitiator(info.initiator), server);
                }
            }

            // Gives two lines, the system name and then the means number, for example
            // "Visa\n1234". A null part becomes empty, so only the newline is guaranteed.
            preferredPM = info.paymentSystemName + '\n' + info.paymentMeansNumber;
            // The details go through TLConverter.ProcessXmlValidString once, so CashoutDetails
            // returns the processed text, not the raw transport value.
            cashoutDetails = TLConverter.ProcessXmlValidString(info.details, true);
        }

        [MemoString, CommonCategory, DisplayText("Initiator"), ShowLinkButton(false)]
        public ExplorerLink Initiator
        {
            get { return initiatorLogin; }
        }

        [CommonCategory, DisplayText("Preferred PM"), MemoString]
        public string PreferredPM
        {
            get { return preferredPM; }
        }

        [DisplayText("Cashout details"), MemoString]
        public string CashoutDetails
        {
            get { return cashoutDetails; }
        }

        /// <summary>
        /// The four amounts are stored exactly as received. Nothing here checks that the paid,
        /// pending and cancelled amounts add up to Amount.
        /// </summary>
        [CommonCategory, DisplayText("Amount"), EditMaskString(EditMaskKeys.F)]
        public Money Amount
        {
            get { return amount; }
        }

        [CommonCategory, DisplayText("Cancelled amount"), EditMaskString(EditMaskKeys.F)]
        public Money CanceledAmount
        {
            get { return canceledAmount; }
        }

        [CommonCategory, DisplayText("Paid amount"), EditMaskString(EditMaskKeys.F)]
        public Money PaidAmount
        {
            get { return paidAmount; }
        }

        [CommonCategory, DisplayText("Pending amount"), EditMaskString(EditMaskKeys.F)]
        public Money PendingAmount
        {
            get { return pendingAmount; }
        }

        [CommonCategory, DisplayText("Cashout date"), DisplayFormatString("G")]
        public DateTime DateCashout
        {
            get { return dateCashout; }
        }

        [CommonCategory, DisplayText("Registration"), DisplayFormatString("G")]
        public DateTime PlayerRegDate
        {
            get { return playerRegDate; }
        }

        [CommonCategory, DisplayText("Status")]
        public TypesSelector Status
        {
            get { return status; }
        }

        [CommonCategory, DisplayText("Admin notes"), MemoString]
        public string AdminComment
        {
            get { return adminComment; }
        }

        [CommonCategory, DisplayText("User comment"), MemoString]
        public string UserComment
        {
            get { return userComment; }
        }

        [CommonCategory, DisplayText("Comment to user"), MemoString]
        public string CommentToUser
        {
            get;
        }

        /// <summary>
        /// These three properties have no display attributes. They are read by code such as
        /// BLNewPlayerCashoutRequest, which copies them.
        /// </summary>
        public bool HasStoredPaymentMeans
        {
            get { return hasStoredPaymentMeans; }
        }

        public BLBaseGUID PaymentSystem
        {
            get { return paymentSystem; }
        }

        public BLBaseGUID PaymentMeans
        {
            get { return paymentMeans; }
        }
    }
}
