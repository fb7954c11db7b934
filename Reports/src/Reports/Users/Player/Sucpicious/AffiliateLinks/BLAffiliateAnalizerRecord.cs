/*
 * Wraps one record from the affiliate-link analysis as a report row. The constructor converts the
 * registration date, builds player and webmaster objects from the record, and passes the record's
 * suspicion ids to AddSuspicions. Display consists of the player's identifying name and a link to
 * the conflicting affiliate, and GetOrderProperties gives the column order by property name.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.SuspiciousPlayers;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.AffiliateLinks
{
    [ClassVersion("1.6")]
    internal class BLAffiliateAnalizerRecord : BLSuspiciousPlayerBase
    {
        private readonly BLWebmaster webmaster;

        protected BLAffiliateAnalizerRecord(TWebmasterAnalizerRecord record, IServer server)
          : base(record, server)
        {
            this.RegistrationDate = TLConverterBase.GetDateTime(record.registrationDate);
            this.player = new BLPlayer(record.player, server);
            this.webmaster = new BLWebmaster(record.webmaster, server);
            this.AddSuspicions(record.suspicionsId);
        }

        [DisplayText("Player")]
        [CommonCategory]
        public string PlayerName
        {
            get
            {
                return this.player.IdentifyName;
            }
        }

        [DisplayText("Conflict affiliate")]
        [ShowLinkButton(false)]
        [CommonCategory]
        public AffiliateExplorerLink ConflictAffiliate
        {
            get
            {
                // A new link object is built on every read, pairing the webmaster with its
                // identify name as the display text.
                return new AffiliateExplorerLink(this.webmaster, this.webmaster.IdentifyName);
            }
        }

        public override string GetCaption()
        {
            return "Suspicious Affiliate";
        }

        public override string[] GetOrderProperties()
        {
            // Entries must match property names exactly; nameof keeps the first two in step with
            // renames, while the last four are plain strings that a rename would not update.
            return new string[6]
            {
        nameof (PlayerName),
        nameof (ConflictAffiliate),
        "RegistrationDate",
        "FNPA",
        "EPA",
        "APA"
            };
        }

        protected BLAffiliateAnalizerRecord()
        {
        }
    }
}
