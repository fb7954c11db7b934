/*
 * Builds one deposit row for the cashier history report from a TDeposit transport record. The base
 * BLPaymentOperation receives the first external ID, the payment system type, the payment means
 * GUID and the status; every other field is converted here. The user is converted once and kept in
 * User, which then backs UserLogin, UserType, ShortId and ContextId. GetOrderProperties fixes the
 * column order, and that order includes base-class members such as Status and ExternalId1.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Deposits
{
    /// <summary>
    /// Besides the report row role, it implements IInternalId and INewContextObject; ContextId
    /// hands out the deposit user's GUID.
    /// </summary>
    [ClassVersion("1.26")]
    internal class BLDeposit : BLPaymentOperation, IInternalId, INewContextObject
    {
        //----------------------------------------------------------------------------------------
        protected BLDeposit(TDeposit transport, IServer server)
            : base(transport, server, transport.externalId1, transport.paymentSystemType, transport.paymentMeansGuid, transport.status)
        {
            // The start date and finish date are both converted with TLConverterBase.GetDateTime.
            this.StartDate = TLConverterBase.GetDateTime(transport.startDate);
            this.PaymentMeansNumber = transport.paymentMeansNumber;
            this.ExternalId2 = transport.externalId2;

            // The transport internal ID becomes a base GUID and is then shortened to a string;
            // InternalIdLink returns this same string.
            var internalId = BLHelper.GuidToShortString(TLConverterBase.GetBaseGUID(transport.internalId));
            this.InternalId = internalId;

            // Order amount and order fee are wrapped straight into CurrencyMoney, while the top-up
            // amount and fee go through TLConverter.GetMoney.
            this.OrderAmount = new CurrencyMoney(transport.orderAmount);
            this.TopUpAmount = TLConverter.GetMoney(transport.topUpAmount, false);
            this.TopUpPlayerFee = TLConverter.GetMoney(transport.topUpPlayerFee, false);
            this.Network = transport.userFace;
            this.Comment = transport.comment;


            // The initiator may be absent: when the converter returns null, Initiator stays null
            // and no link object is made.
            BLUser initiator = TLConverter.GetUser(transport.initiator, server);

            if (initiator != null)
            {
                this.Initiator = new UserExplorerLink(initiator);
            }

            // User must be assigned before the next lines, because PlayerAttributes, UserLogin and
            // UserType all depend on this user.
            this.User = TLConverter.GetUser(transport.user, server);
            // Player attributes are built from the raw transport user, not from the converted
            // BLUser.
            this.PlayerAttributes = GetPlayerAtributes(transport.user, server);
            this.UserLogin = new UserExplorerLink(this.User);

            // User type uses the DYID_USER_TYPE dictionary with the converted user's type as its
            // value.
            this.UserType = TLConverter.GetTypesSelector<BLBaseGUID>("DYID_USER_TYPE", server, this.User.UserType);
            this.FinishDate = TLConverterBase.GetDateTime(transport.finishDate);
            this.OrderPlayerFee = new CurrencyMoney(transport.orderPlayerFee);
            this.First = transport.first;
            this.DepositDetails = transport.depositDetails;

            // When the transport has no promo usages, PromoUsages stays null rather than becoming
            // an empty list.
            if (transport.promoUsages != null)
            {
                // Each promo usage is converted with the same server, and ToList produces the list
                // that is exposed read-only.
                this.PromoUsages = transport.promoUsages.Select((TPromoUsageGuidAndType promoUsageGuidAndType) =>
                        {
                            return new BLPromoUsageGuidAndType(promoUsageGuidAndType, server);
                        }).ToList();
            }

            // IsFraud has no display attributes and is not in the column list, so it is carried as
            // data only.
            this.IsFraud = transport.fraud;
        }

        //----------------------------------------------------------------------------------------
        protected BLDeposit()
        {
        }

        //________________________________________________________________________________________
        [CommonCategory]
        [DisplayText("Order amount")]
        [EditMaskString(EditMaskKeys.MONEY)]
        public CurrencyMoney OrderAmount { get; }
        [CommonCategory]
        [DisplayText("Start date")]
        [DisplayFormatString("G")]
        public DateTime StartDate { get; }
        [CommonCategory]
        [DisplayText("Payment means number")]
        public string PaymentMeansNumber { get; }
        [CommonCategory]
        [DisplayText("External ID 2")]
        public string ExternalId2 { get; }
        /// <summary>
        /// InternalIdLink and InternalId share a display label, but only InternalIdLink, which has
        /// the link button, appears in the column order.
        /// </summary>
        [CommonCategory]
        [DisplayText("Internal ID")]
        [ShowLinkButton("INTERNAL_ID_LINK")]
        public string InternalIdLink => this.InternalId;
        [CommonCategory]
        [DisplayText("Internal ID")]
        public string InternalId { get; }
        [CommonCategory]
        [DisplayText("User")]
        [ShowLinkButton]
        public UserExplorerLink UserLogin { get; }
        /// <summary>
        /// PlayerAccount is the text of UserLogin and is not part of the column order.
        /// </summary>
        [CommonCategory]
        [DisplayText("Player")]
        public string PlayerAccount => this.UserLogin.ToString();

        [CommonCategory]
        [DisplayText("Top-up amount")]
        public Money TopUpAmount { get; }

        /// <summary>
        /// The Feature attribute ties this column to the transaction-fees feature key, as it does
        /// for OrderPlayerFee.
        /// </summary>
        [CommonCategory]
        [DisplayText("Top-up player fee")]
        [Feature(FeatureKeys.TRANSACTION_FEES_FROM_USERS)]
        public Money TopUpPlayerFee { get; }

        [CommonCategory]
        [DisplayText("Face")]
        [Feature(FeatureKeys.FACES_ADMINS)]
        public string Network { get; }

        [CommonCategory]
        [DisplayText("Initiator")]
        [ShowLinkButton(false)]
        public UserExplorerLink Initiator { get; }

        /// <summary>
        /// A missing short ID becomes 0 through GetValueOrDefault, and the all-"#" custom format
        /// shows 0 as empty text.
        /// </summary>
        [CommonCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        [DisplayFormatString("#########")]
        public int ShortId => this.User.ShortId.GetValueOrDefault();

        [CommonCategory]
        [DisplayText("System comment")]
        public string Comment { get; }

        [CommonCategory]
        [DisplayText("Finish date")]
        [DisplayFormatString("G")]
        public DateTime FinishDate { get; }

        [CommonCategory]
        [DisplayText("User type")]
        [Feature(FeatureKeys.AGENTS)]
        public TypesSelector UserType { get; }


        [CommonCategory]
        [DisplayText("Order player fee")]
        [Feature(FeatureKeys.TRANSACTION_FEES_FROM_USERS)]
        public CurrencyMoney OrderPlayerFee { get; }
        [CommonCategory]
        [DisplayText("First deposit")]
        public bool First { get; }

        [CommonCategory]
        [DisplayText("Deposit details")]
        public string DepositDetails { get; }

        [CommonCategory]
        [DisplayText("Promotions")]
        [ShowLinkButton("PROMOTIONS_LINK")]
        public IReadOnlyList<BLPromoUsageGuidAndType> PromoUsages { get; }

        public bool IsFraud { get; }

        /// <summary>
        /// The context ID depends on User, so it holds only on rows built by the transport
        /// constructor.
        /// </summary>
        public BLGUID ContextId => this.User.Guid;

        /// <summary>
        /// This is the only property with a public setter, so it can be replaced after
        /// construction.
        /// </summary>
        [CommonCategory]
        [DisplayText("Player attributes")]
        public IReadOnlyList<Users.Common.PlayerAttributes.PlayerAttribute> PlayerAttributes { get; set; }

        //________________________________________________________________________________________
        //----------------------------------------------------------------------------------------
        public override string GetCaption()
        {
            return "Deposit";
        }

        //----------------------------------------------------------------------------------------
        public BLUser User { get; }
        /// <summary>
        /// Points the default explorer at the user link column by name.
        /// </summary>
        public override string DefaultExplorer => nameof(this.UserLogin);

        //----------------------------------------------------------------------------------------
        public override string[] GetOrderProperties()
        {
            // Network and the dates come first, then the user columns, the amounts, the payment
            // details, the IDs and finally the notes and promotions.
            return new string[]
            {
                nameof(Network),
                nameof(StartDate),
                nameof(FinishDate),
                nameof(UserType),
                nameof(UserLogin),
                nameof(ShortId),
                nameof(Status),
                nameof(PlayerAttributes),
                nameof(TopUpAmount),
                nameof(TopUpPlayerFee),
                nameof(OrderAmount),
                nameof(OrderPlayerFee),
                nameof(PaymentSystemType),
                nameof(PaymentMeansNumber),
                nameof(InternalIdLink),
                nameof(ExternalId1),
                nameof(ExternalId2),
                nameof(First),
                nameof(DepositDetails),
                nameof(Comment),
                nameof(Initiator),
                nameof(PromoUsages),
            };
        }
    }
}
