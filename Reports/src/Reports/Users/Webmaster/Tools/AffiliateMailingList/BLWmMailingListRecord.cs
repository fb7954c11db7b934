/*
 * Turns one transport record of the affiliate mailing list into a grid row. The constructor copies
 * and converts every value once, and the get-only properties expose them under their column
 * titles. The inherited Selection value holds the row's recipient tick, and GetOrderProperties
 * puts that tick column first. The affiliate column is a link object rebuilt from Webmaster on
 * every read.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Tools.AffiliateMailingList
{
    /// <summary>
    /// One affiliate of the affiliate mailing list, tickable as a recipient.
    /// </summary>
    [ClassVersion("1.0")]
    internal class BLWmMailingListRecord : BLSelectableBase
    {
        protected BLWmMailingListRecord(TWmMailingListRecord record, IServer server)
            : base(record, server)
        {
            // If the converter returns null, the Affiliate column and the caption are null too.
            Webmaster = TLConverter.GetWebmaster(record.webmaster, server);
            Email = record.email;
            RegistrationDate = TLConverterBase.GetDateTime(record.registrationDate);
            Revenue = TLConverter.GetMoney(record.revenue, false);
            RefferedPlayers = record.refferedPlayers;
            RefferedWebmasters = record.refferedWebmasters;
            // The tick comes straight from the record, so reloading the list restores each row's
            // tick from the transport.
            Selection = record.selection;
        }

        /// <summary>
        /// Leaves every property at its default; they are get-only, so nothing can set them later.
        /// </summary>
        protected BLWmMailingListRecord()
        {
        }

        public BLWebmaster Webmaster { get; }

        [CommonCategory]
        [DisplayText("Affiliate")]
        [ShowLinkButton]
        public AffiliateExplorerLink Affiliate => Webmaster == null ? null : new AffiliateExplorerLink(Webmaster);

        [CommonCategory]
        [DisplayText("Email")]
        public string Email { get; }

        [CommonCategory]
        [DisplayText("Registration date")]
        public DateTime RegistrationDate { get; }

        [CommonCategory]
        [DisplayText("Revenue")]
        [EditMaskString(EditMaskKeys.STRING_MONEY_INPUT)]
        public Money Revenue { get; }

        [CommonCategory]
        [DisplayText("Referred players")]
        public long RefferedPlayers { get; }

        [CommonCategory]
        [DisplayText("Referred affiliates")]
        public long RefferedWebmasters { get; }

        public override string GetCaption()
        {
            return Webmaster?.Account;
        }

        /// <summary>
        /// Column order: the tick first, then affiliate, email, registration date, revenue and the
        /// two referral counts. Using nameof keeps the names in step when a property is renamed.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(Selection),
                nameof(Affiliate),
                nameof(Email),
                nameof(RegistrationDate),
                nameof(Revenue),
                nameof(RefferedPlayers),
                nameof(RefferedWebmasters)
            };
        }
    }
}
