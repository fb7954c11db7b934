/*
 * A read-only report row for a Jokerslot subgame, built from a transport object. The constructor
 * copies each transport field once, converting money, dates and the payout percent through
 * converter helpers, and the properties only return these values. Attributes on the properties
 * supply display names, a category, edit masks and a link button. GetOrderProperties gives the
 * display order by property name, and GetCaption gives the title.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Jokerslot
{
    [Serializable]
    [ClassVersionAttribute("1.3")]
    internal class BLJokerslotSubgame: BLReportBase
    {
        private readonly bool active;
        private readonly Money bets;
        private readonly DateTime creationDate;
        private readonly string description;
        private readonly int episodes;
        private readonly Money gainLossAmount;
        private readonly string name;
        private readonly DateTime publicationDate;
        private readonly decimal realPayoutPercent;
        private readonly int rounds;
        private readonly int sessions;
        private readonly Money wins;
        private readonly bool allFilesLoaded;

        protected BLJokerslotSubgame(TJokerslotSubgame transport, IServer server)
            : base(transport, server)
        {
            active = transport.active;
            bets = TLConverter.GetMoney(transport.bets, false);
            creationDate = TLConverterBase.GetDateTime(transport.creationDate);
            description = transport.description;
            episodes = transport.episodes;
            gainLossAmount = TLConverter.GetMoney(transport.gainLossAmount, false);
            name = transport.name;
            publicationDate = TLConverterBase.GetDateTime(transport.publicationDate);
            realPayoutPercent = TLConverter.GetDecimal(transport.realPayoutPercent);
            rounds = transport.rounds;
            sessions = transport.sessions;
            wins = TLConverter.GetMoney(transport.wins, false);
            allFilesLoaded = transport.allFilesLoaded;
        }

        /// <summary>
        /// Leaves every field at its default: false, null, zero or DateTime.MinValue.
        /// </summary>
        protected BLJokerslotSubgame()
        {
        }

        [DescriptionText("Game status")]
        [CommonCategory]
        [DisplayText("Status")]
        public string ActiveText
        {
            get
            {
                // This text is the value shown as Status: a false flag gives "Disabled" and a true
                // flag gives "Published". Active exposes the raw flag and has no display
                // attributes.
                if (!active)
                {
                    return "Disabled";
                }
                else
                {
                    return "Published";
                }
            }
        }

        public bool Active
        {
            get { return active; }
        }

        [CommonCategory]
        [DisplayText("Bets")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money Bets
        {
            get { return bets; }
        }

        [CommonCategory]
        [DisplayText("Creation date")]
        public DateTime CreationDate
        {
            get { return creationDate; }
        }

        [CommonCategory]
        [DisplayText("Episodes")]
        public int Episodes
        {
            get { return episodes; }
        }

        [CommonCategory]
        [DisplayText("Gain/Loss amount")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money GainLossAmount
        {
            get { return gainLossAmount; }
        }

        [CommonCategory]
        [DisplayText("Subgame")]
        public string Name
        {
            get { return name; }
        }

        [CommonCategory]
        [DisplayText("Publication date")]
        public DateTime PublicationDate
        {
            get { return publicationDate; }
        }

        /// <summary>
        /// A decimal percentage that still uses the money edit mask.
        /// </summary>
        [CommonCategory]
        [DisplayText("Payout %")]
        [EditMaskString(EditMaskKeys.Money)]
        public decimal RealPayoutPercent
        {
            get { return realPayoutPercent; }
        }

        [CommonCategory]
        [DisplayText("Rounds")]
        public int Rounds
        {
            get { return rounds; }
        }

        [CommonCategory]
        [DisplayText("Game sessions")]
        [ShowLinkButton("JOKER_SLOT_GAME_SESSIONS_LINK")]
        public int Sessions
        {
            get { return sessions; }
        }

        [CommonCategory]
        [DisplayText("Wins")]
        [EditMaskString(EditMaskKeys.Money)]
        public Money Wins
        {
            get { return wins; }
        }

        public string Description
        {
            get { return description; }
        }

        public bool AllFilesLoaded
        {
            get { return allFilesLoaded; }
        }

        public override string GetCaption()
        {
            return "Jokerslot Subgames";
        }

        public override string[] GetOrderProperties()
        {
            // Lists eleven property names in display order; Active, Description and AllFilesLoaded
            // are left out.
            return new string[] { "Name", "Episodes", "Sessions", "Rounds", "Bets", "Wins", "GainLossAmount", "RealPayoutPercent", "ActiveText", "PublicationDate", "CreationDate" };
        }
    }
}
