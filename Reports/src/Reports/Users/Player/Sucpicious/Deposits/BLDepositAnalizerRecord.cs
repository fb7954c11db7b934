/*
 * Turns one TPlayerDeposit transport object into a read-only report row and describes how that row
 * is displayed. The constructor converts each field once, through TLConverter helpers or value
 * wrappers, and the get-only properties then return the stored values. PlayerAccount is the one
 * column computed on each read, from the stored user. A separate descriptor class attaches a
 * property descriptor to the promotions list and a color rule that paints fraud rows red.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.UIComponents;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Deposits
{
    [ClassVersion("1.12")]
    internal class BLDepositAnalizerRecord : BLReportBase
    {
        private readonly BLUser player;

        protected BLDepositAnalizerRecord(TPlayerDeposit info, IServer server)
          : base(info, server)
        {
            this.player = TLConverter.GetUser(info.player, server);
            // The payment system is resolved against the SYNTH_PAYMENT_SYSTEMS type list, using
            // info.transType as the selected value.
            this.TransTypeSelector = TLConverter.GetTypesSelector("SYNTH_PAYMENT_SYSTEMS", server, info.transType);
            this.Date = TLConverterBase.GetDateTime(info.date);
            this.CCNum = info.ccNum;
            this.ExtID = info.externalId;
            this.IntID = TLConverterBase.GetBaseGUID(info.internalId);
            this.CurrencyAmount = new CurrencyMoney(info.currencyAmount);
            this.WalletAmount = TLConverter.GetMoney(info.walletAmount);
            // When promoUsages is null the property stays null rather than becoming an empty list;
            // otherwise each transport entry is wrapped with the same server and the result is
            // materialized once with ToList.
            if (info.promoUsages != null)
                this.PromoUsages = info.promoUsages.Select<TPromoUsageGuidAndType, BLPromoUsageGuidAndType>(promoUsageGuidAndType => new BLPromoUsageGuidAndType(promoUsageGuidAndType, server)).ToList<BLPromoUsageGuidAndType>();
            this.IsFraud = info.fraud;
        }

        [CommonCategory]
        [DisplayText("Player")]
        public string PlayerAccount
        {
            get
            {
                // Computed on each read from the stored user through UserHelper, not cached.
                return UserHelper.GetLogin(this.player);
            }
        }

        [CommonCategory]
        [DisplayText("Order amount")]
        [EditMaskString(EditMaskKeys.CurrencyMask)]
        public CurrencyMoney CurrencyAmount { get; }

        [CommonCategory]
        [DisplayText("Top-up amount")]
        [EditMaskString(EditMaskKeys.CurrencyMask)]
        public virtual Money WalletAmount { get; }

        [DescriptionText("Deposit payment means number")]
        [CommonCategory]
        [DisplayText("Payment means number")]
        public string CCNum { get; }

        [DescriptionText("Deposit date")]
        [CommonCategory]
        [DisplayFormatString("G")]
        [DisplayText("Date")]
        public DateTime Date { get; }

        [DescriptionText("Deposit external ID")]
        [CommonCategory]
        [DisplayText("External ID")]
        public string ExtID { get; }

        [DescriptionText("Deposit public ID")]
        [CommonCategory]
        [DisplayText("Public ID")]
        public BLBaseGUID IntID { get; }

        /// <summary>
        /// Hidden by default, yet FormatColor still reads it to color the row.
        /// </summary>
        [DescriptionText("Is fraud deposit")]
        [CommonCategory]
        [DisplayText("Is fraud")]
        [DefaultHidden]
        public bool IsFraud { get; }

        [CommonCategory]
        [DisplayText("Payment system")]
        public TypesSelector TransTypeSelector { get; }

        [CommonCategory]
        [DisplayText("Promotions")]
        [ShowLinkButton("PROMOTIONS_LINK")]
        public IReadOnlyList<BLPromoUsageGuidAndType> PromoUsages { get; }

        public override string GetCaption()
        {
            return "Deposit";
        }

        /// <summary>
        /// Ten columns in display order by property name; each entry must match a property declared
        /// above.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[10]
            {
        "PlayerAccount",
        "TransTypeSelector",
        "Date",
        "CCNum",
        "ExtID",
        "IntID",
        "WalletAmount",
        "CurrencyAmount",
        "IsFraud",
        "PromoUsages"
            };
        }

        protected BLDepositAnalizerRecord()
        {
        }
    }
    /// <summary>
    /// Registers display behavior for BLDepositAnalizerRecord rows through Configure: a custom
    /// descriptor for PromoUsages and a row color function.
    /// </summary>
    internal class DepositAnalizerRecordReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLDepositAnalizerRecord>
    {
        public override void Configure()
        {
            SetPropertyDescriptor(record => record.PromoUsages, new PromoUsageGuidAndTypeReportPropertyDescriptor());
            this.HasColorFormatter(FormatColor);
        }

        /// <summary>
        /// Returns an empty Color? for ordinary rows and UserColors.RedColor when IsFraud is true,
        /// so for example a row built from info.fraud = true is painted red.
        /// </summary>
        private static Color? FormatColor(BLDepositAnalizerRecord context)
        {
            if (!context.IsFraud)
                return new Color?();

            return UserColors.RedColor;
        }
    }
}
