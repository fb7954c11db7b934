/*
 * Holds one player's standing in a Jokerslot subgame as a read-only report row: episode progress,
 * sessions, rounds, bets, wins, gain/loss, payout percent, status and dates. The transport
 * constructor converts each transport value once, using TLConverter and TLConverterBase for money,
 * decimals, dates, the gamer and the subgame GUID. The properties only return the stored values or
 * strings derived from them. Attributes on the properties supply captions, category, edit masks
 * and a link button, and GetOrderProperties gives the column order by property name.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Jokerslot
{
    #region Usings

    using System;

    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
    using Com.Torsatra.ServiceManager.TransportLayer;

    #endregion Usings

    /// <summary>
    ///     Информация о плеере и его сессий на игре Jokerslot.
    /// </summary>
    [Serializable] [ClassVersion("1.2")]
    internal class BLJokerslotSubgameForPlayer : BLReportBase
    {
        #region Fields

        private readonly bool active;
        private readonly Money bets;
        private readonly int currentEpisode;
        private readonly int episodesCount;
        private readonly Money gainLossAmount;
        private readonly BLGamer gamer;
        private readonly DateTime lastPlayed;
        private readonly DateTime publicationDate;
        private readonly decimal realPayoutPercent;
        private readonly int rounds;
        private readonly int sessions;
        private readonly string subgameDescription;
        private readonly BLBaseGUID subgameGuid;
        private readonly string subgameName;
        private readonly Money wins;

        #endregion Fields

        #region Protected constructors, destructors

        protected BLJokerslotSubgameForPlayer(TJokerslotSubgamePlayer transport, IServer server)
            : base(transport, server)
        {
            this.active = transport.active;
            this.bets = TLConverter.GetMoney(transport.bets);
            this.currentEpisode = transport.currentEpisode;
            this.episodesCount = transport.episodesCount;
            this.gainLossAmount = TLConverter.GetMoney(transport.gainLossAmount);
            // The gamer is resolved with the server; PlayerLogin reads its login through
            // UserHelper.GetLogin on each access instead of storing it.
            this.gamer = TLConverter.GetGamer(transport.gamer, server);
            this.lastPlayed = TLConverterBase.GetDateTime(transport.lastPlayed);
            this.publicationDate = TLConverterBase.GetDateTime(transport.publicationDate);
            this.realPayoutPercent = TLConverter.GetDecimal(transport.realPayoutPercent);
            this.rounds = transport.rounds;
            this.sessions = transport.sessions;
            this.subgameDescription = transport.subgameDescription;
            this.subgameGuid = TLConverterBase.GetBaseGUID(transport.subgameGuid);
            this.subgameName = transport.subgameName;
            this.wins = TLConverter.GetMoney(transport.wins);
        }

        /// <summary>
        /// Leaves every field at its default value, and because the fields are readonly nothing can
        /// set them afterwards.
        /// </summary>
        protected BLJokerslotSubgameForPlayer()
        {
        }

        #endregion Protected constructors, destructors

        #region Public properties

        [DescriptionText("Game status")]
        [CommonCategory]
        [DisplayText("Status")]
        public bool Active => this.active;

        [CommonCategory]
        [DisplayText("Bets")]
        [EditMaskString(EditMaskKeys.NUMBER_WITH_2DIGITS)]
        public Money Bets => this.bets;

        [CommonCategory]
        [DisplayText("Current episode")]
        public string CurrentEpisode => string.Format("{0}({1})", this.currentEpisode, this.episodesCount);

        [CommonCategory]
        [DisplayText("Gain/Loss amount")]
        [EditMaskString(EditMaskKeys.NUMBER_WITH_2DIGITS)]
        public Money GainLossAmount => this.gainLossAmount;

        [CommonCategory]
        [DisplayText("Player")]
        public string PlayerLogin => UserHelper.GetLogin(this.gamer);

        [CommonCategory]
        [DisplayText("Last played")]
        public DateTime LastPlayed => this.lastPlayed;

        [CommonCategory]
        [DisplayText("Publication date")]
        public DateTime PublicationDate => this.publicationDate;

        [CommonCategory]
        [DisplayText("Payout %")]
        [EditMaskString(EditMaskKeys.NUMBER_WITH_2DIGITS)]
        public decimal RealPayoutPercent => this.realPayoutPercent;

        [CommonCategory]
        [DisplayText("Rounds")]
        public int Rounds => this.rounds;

        [CommonCategory]
        [DisplayText("Game sessions")]
        [ShowLinkButton("JOKER_SLOT_GAME_SESSIONS_LINK")]
        public int Sessions => this.sessions;

        [CommonCategory]
        [DisplayText("Subgame")]
        public string SubgameName => this.subgameName;

        [CommonCategory]
        [DisplayText("Wins")]
        [EditMaskString(EditMaskKeys.NUMBER_WITH_2DIGITS)]
        public Money Wins => this.wins;

        /// <summary>
        /// This and SubgameGuid carry no display attributes and are not listed in
        /// GetOrderProperties.
        /// </summary>
        public string SubgameDescription => this.subgameDescription;

        public BLBaseGUID SubgameGuid => this.subgameGuid;

        #endregion Public properties

        #region Public methods

        public override string GetCaption()
        {
            return "Jokerslot Subgame";
        }

        /// <summary>
        /// Each string must match a property name exactly, and since they are plain strings the
        /// compiler does not catch a renamed property; the twelve entries put player and subgame
        /// first and the dates last.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "PlayerLogin",
                "SubgameName",
                "CurrentEpisode",
                "Sessions",
                "Rounds",
                "Bets",
                "Wins",
                "GainLossAmount",
                "RealPayoutPercent",
                "Active",
                "PublicationDate",
                "LastPlayed"
            };
        }
        #endregion Public methods
    }
}
