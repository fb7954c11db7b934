/*
 * Builds one payment-transaction report row on top of BLPaymentOperation. The base receives the
 * external ID, payment system type, payment means GUID and status. The constructor converts the
 * rest of a TTransaction into get-only properties, resolving the user and initiator through
 * TLConverter. It also derives the internal ID link, short ID and user type from them.
 * GetOrderProperties fixes the column order, and DefaultExplorer points at the PlayerAccount
 * column.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Transactions {
    [ClassVersion("1.21")]
    internal class BLTransaction : BLPaymentOperation {

        protected BLTransaction() {
        }

        /// <summary>
        /// The base constructor takes the transaction plus four of its fields; everything else is
        /// set below.
        /// </summary>
        protected BLTransaction(TTransaction transaction, IServer server)
            : base(transaction, server, transaction.externalId, transaction.paymentSystemType, transaction.paymentMeansGuid, transaction.status) {

            OrderAmount = new CurrencyMoney(transaction.orderAmount);
            Date = TLConverterBase.GetDateTime(transaction.date);
            ElapsedTime = TLConverter.GetTimeSpan(transaction.elapsedTime);
            ExternalId2 = transaction.externalId2;
            User = TLConverter.GetUser(transaction.user, server);
            PlayerAttributes = GetPlayerAtributes(transaction.user, server);
            Comment = transaction.comment;
            PaymentMeanNumber = transaction.paymentMeansNumber;
            // Must be assigned before InternalId is built, since that step reads
            // OperationsSelector.Selected.
            OperationsSelector = TLConverter.GetTypesSelector("DYID_TRANSACTION_OPERATIONS", server, transaction.operationType);

            var internalId = TLConverterBase.GetBaseGUID(transaction.internalId);
            var oper = Constants.TransactionOperations;
            var operValue = OperationsSelector.Selected;
            // The TRANSACTION_ID_LINK button is enabled only for Deposit or Withdrawal operations.
            // For example, a deposit row offers the link, while any other operation shows the ID
            // without it.
            InternalId = new LinkValue(internalId, operValue.Equals(oper.Deposit) || operValue.Equals(oper.Withdrawal));
            IsFraudDeposit = transaction.fraudDeposit;
            Network = transaction.userFace;
            ExternalDate = TLConverterBase.GetDateTime(transaction.externalDate);
            // User is dereferenced here and again for UserType and PlayerAccount, so construction
            // needs GetUser to return a user. A missing ShortId yields an empty string rather than
            // null.
            ShortId = User.ShortId.HasValue ? User.ShortId.ToString() : string.Empty;
            var initiator = TLConverter.GetUser(transaction.initiator, server);
            // Initiator stays null when the transaction's initiator does not resolve to a user.
            if (initiator != null) {
                Initiator = new UserExplorerLink(initiator, true);
            }
            BLBaseGUID userTypeGuid = User.UserType;
            // The user's type GUID is resolved against the DYID_USER_TYPE dictionary to give a
            // selector for display.
            UserType = TLConverter.GetTypesSelector("DYID_USER_TYPE", server, userTypeGuid);
            // The player link is built from the same User instance that supplies ShortId and
            // UserType.
            PlayerAccount = new UserExplorerLink(User, true);

            FirstDeposit = transaction.firstDeposit;
            DepositDetails = transaction.depositDetails;
        }

        [CommonCategory]
        [DisplayText("Order amount")]
        public CurrencyMoney OrderAmount { get; }

        [CommonCategory]
        [DisplayText("Date")]
        [DisplayFormatString("G")]
        public DateTime Date { get; }

        [CommonCategory]
        [DisplayText("Elapsed time")]
        public TimeSpan ElapsedTime { get; }

        [CommonCategory]
        [DisplayText("External ID 2")]
        public string ExternalId2 { get; }

        [CommonCategory]
        [DisplayText("Operation")]
        public TypesSelector OperationsSelector { get; }

        [CommonCategory]
        [DisplayText("User")]
        [ShowLinkButton]
        public UserExplorerLink PlayerAccount { get; }

        [CommonCategory]
        [DisplayText("User type")]
        [Feature(FeatureOperator.OR, FeatureKeys.AGENTS, FeatureKeys.AFFILIATE)]
        public TypesSelector UserType { get; }

        [CommonCategory]
        [DisplayText("Initiator")]
        [ShowLinkButton(false)]
        public UserExplorerLink Initiator { get; }

        [CommonCategory]
        [DisplayText("Internal ID")]
        [ShowLinkButton("TRANSACTION_ID_LINK")]
        public LinkValue InternalId { get; }

        [CommonCategory]
        [DisplayText("System comment")]
        [MemoString]
        public string Comment { get; }

        [CommonCategory]
        [DisplayText("Payment means number")]
        public string PaymentMeanNumber { get; }

        [CommonCategory]
        [DisplayText("Face")]
        [Feature(FeatureKeys.FACES_ADMINS)]
        public string Network { get; }

        [CommonCategory]
        [DisplayText("External deposit date")]
        [DisplayFormatString("G")]
        public DateTime ExternalDate { get; }

        [CommonCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        public string ShortId { get; }

        [CommonCategory]
        [DisplayText("First deposit")]
        public bool FirstDeposit { get; }

        [CommonCategory]
        [DisplayText("Deposit details")]
        [MemoString]
        public string DepositDetails { get; }

        [CommonCategory]
        [DisplayText("Player attributes")]
        public IReadOnlyList<PlayerAttribute> PlayerAttributes { get; }

        /// <summary>
        /// Has no category or display-text attributes, unlike the column properties above.
        /// </summary>
        public bool IsFraudDeposit { get; }

        public BLUser User { get; }

        public override String GetCaption() {
            return "Transaction";
        }

        /// <summary>
        /// Returns the PlayerAccount property name through nameof, so a rename stays in step with
        /// this value.
        /// </summary>
        public override string DefaultExplorer {
            get { return nameof(PlayerAccount); }
        }

        /// <summary>
        /// Column order for the row; each string must name a property available on the row, and
        /// some names refer to properties not declared in this class.
        /// </summary>
        public override string[] GetOrderProperties() {
            return new[] {
                "Network",
                "Date",
                "ElapsedTime",
                "UserType",
                "PlayerAccount",
                "ShortId",
                "OperationsSelector",
                "Status",
                "PlayerAttributes",
                "OrderAmount",
                "PaymentSystemType",
                "PaymentMeanNumber",
                "InternalId",
                "ExternalId1",
                "ExternalId2",
                "ExternalDate",
                "FirstDeposit",
                "DepositDetails",
                "Comment",
                "Initiator"
            };
        }
    }
}
