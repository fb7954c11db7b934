/*
 * Wraps one affiliate summary row received from the server as a report object. The protected
 * constructor converts the transport record into the affiliate, its referrer, a status selector
 * and the count and money amounts, and the attributed read-only properties show these as grid
 * columns. GetOrderProperties fixes the column order by property name, and DefaultExplorer names
 * the Account link column. The lock, unlock, alias and password actions in this folder cast
 * selected rows to this type and read Webmaster, Status and the row's Guid, so these must stay
 * populated for those actions to work.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Resources = Com.Torsatra.ServiceManager.Reports.Properties.Resources;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo
{
    [ClassVersion("1.21")]
    internal class BLWebmasterSummaryInfo : BLReportBase
    {
        /// <summary>
        /// The caption comes from the row's affiliate, so it depends on Webmaster having been set
        /// in the constructor.
        /// </summary>
        public override string GetCaption()
        {
            return Webmaster.GetCaption();
        }

        public override string DefaultExplorer
        {
            get
            {
                return "Account";
            }
        }

        /// <summary>
        /// Each entry must match a property name on this class exactly, and the array order is the
        /// column order. A renamed property has to be renamed here too.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                "Account",
                "Alias",
                "FullName",
                "Status",
                "Hits",
                "Depositors",
                "ReferredWebmasters",
                "ReferredPlayers",
                "IncomeFromWebmasters",
                "IncomeFromPlayers",
                "Chargebacks",
                "CanceledPayments",
                "Adjustments",
                "Total",
                "RegDate",
                "ReferrerWebmasters"
            };
        }

        protected BLWebmasterSummaryInfo(TWebmasterSummaryInfo info, IServer server)
            : base(info, server)
        {
            Webmaster = TLConverter.GetWebmaster(info.webmaster, server);
            // The row is the affiliate: the actions send its id.
            Guid = Webmaster?.Guid;
            referrer = TLConverter.GetWebmaster(info.referrer, server);
            // The selector is built over the status type list with the record's status
            // preselected. WebmasterStatusAction compares Status.Selected against the server's
            // Active and Locked constants to decide which rows it can change.
            Status = TLConverter.GetTypesSelector("DYID_WMASTER_STATUS", server, info.status);
            Hits = info.hits;
            Depositors = info.depositors;
            ReferredWebmasters = info.referredWebmasters;
            ReferredPlayers = info.referredPlayers;
            IncomeFromWebmasters = TLConverter.GetMoney(info.incomeFromWebmasters, false);
            IncomeFromPlayers = TLConverter.GetMoney(info.incomeFromPlayers, false);
            // The sign is flipped on conversion, so a record with chargebacks of 25 shows -25 in
            // the Including chargebacks column.
            Chargebacks = -TLConverter.GetMoney(info.chargebacks, false);
            Adjustments = TLConverter.GetMoney(info.adjustments, false);
            Total = TLConverter.GetMoney(info.total, false);
            RegDate = TLConverterBase.GetDateTime(info.regDate);
            CanceledPayments = TLConverter.GetMoney(info.cancels, false);
        }

        protected BLWebmasterSummaryInfo()
        {
        }

        [DescriptionText("Affiliate registration date"), CommonCategory, DisplayText("Registration date"),
         DisplayFormatString("G")]
        public DateTime RegDate { get; }

        /// <summary>
        /// A new link object is built from the current Webmaster on every read.
        /// </summary>
        [CommonCategory, DisplayText("Affiliate"), ShowLinkButton]
        public AffiliateExplorerLink Account
        {
            get
            {
                return new AffiliateExplorerLink(Webmaster);
            }
        }

        [DescriptionText("Affiliate alias"), CommonCategory, DisplayText("Alias")]
        public string Alias
        {
            get
            {
                return Webmaster.Alias;
            }
        }

        [DescriptionText("Affiliate full name"), CommonCategory, DisplayText("Full name")]
        public string FullName
        {
            get
            {
                return Webmaster.FullName;
            }
        }

        [DescriptionText("Affiliate status"), CommonCategory, DisplayText("Status")]
        public TypesSelector Status { get; }

        public BLWebmaster Webmaster { get; }

        /// <summary>
        /// The count columns carry a Sum summary, so the grid footer adds them up across rows. The
        /// money columns below have no summary attribute.
        /// </summary>
        [DescriptionText("Affiliate hits"), CommonCategory, DisplayText("Unique hits"), Summary(SummaryType.Sum)]
        public long Hits { get; }

        [DescriptionText("Number of referred players who made deposits"), CommonCategory, DisplayText("Depositors"), Summary(SummaryType.Sum)]
        public long Depositors { get; }

        /// <summary>
        /// The \n in the display text splits the column header over two lines.
        /// </summary>
        [DescriptionText("Referred affiliates number"), CommonCategory, DisplayText("Referred \naffiliates"), Summary(SummaryType.Sum)]
        public long ReferredWebmasters { get; }

        [DescriptionText("Referred players number"), CommonCategory, DisplayText("Referred \nplayers"), Summary(SummaryType.Sum)]
        public long ReferredPlayers { get; }

        [DescriptionText("Revenue amount from affiliates"), CommonCategory, DisplayText("Revenue from \naffiliates"), EditMaskString(EditMaskKeys.Positive_Negative_decimal)]
        public Money IncomeFromWebmasters { get; }

        [DescriptionText("Revenue amount from players"), CommonCategory, DisplayText("Revenue from \nplayers"), EditMaskString(EditMaskKeys.Positive_Negative_decimal)]
        public Money IncomeFromPlayers { get; }

        [CommonCategory, DisplayText("Including chargebacks"), EditMaskString(EditMaskKeys.Positive_Negative_decimal)]
        public Money Chargebacks { get; }

        [CommonCategory, DisplayText("Canceled payments"), EditMaskString(EditMaskKeys.Positive_Negative_decimal)]
        public Money CanceledPayments { get; }

        [CommonCategory, DisplayText("Net revenue"), EditMaskString(EditMaskKeys.Positive_Negative_decimal)]
        public Money Total { get; }

        [CommonCategory, DisplayText("Revenue adjustments"), EditMaskString(EditMaskKeys.Positive_Negative_decimal)]
        public Money Adjustments { get; }

        /// <summary>
        /// Returns null when converting the record's referrer gave null, so the cell gets no link
        /// instead of a link to an empty affiliate.
        /// </summary>
        [CommonCategory, DisplayText("Referred by affiliate"), ShowLinkButton]
        public AffiliateExplorerLink ReferrerWebmasters
        {
            get
            {
                return referrer == null ? null : new AffiliateExplorerLink(referrer);
            }
        }

        /// <summary>
        /// Kept private and exposed only as a link through ReferrerWebmasters.
        /// </summary>
        private readonly BLWebmaster referrer;
    }
}
