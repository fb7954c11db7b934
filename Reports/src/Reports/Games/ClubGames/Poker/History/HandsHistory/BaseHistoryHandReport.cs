/*
 * Serves as the abstract base for hand-history report rows, declaring the columns they share and
 * leaving their values to subclasses. Almost every property has a protected setter, so a subclass
 * constructor fills it from its transport, as PokerGameStatisticsHandHistoryReport does for rake,
 * jackpot fee, comp points and session id. Nested OrderedCategoryAttribute classes group the
 * columns into General, Hero, Table, Match, Hand and Hero hand, numbered 1 to 6. TableId and
 * WalletId carry no display attributes.
 */
using System;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
    internal abstract class BaseHistoryHandReport : BLReportBase
    {
        #region Constructors

        /// <summary>
        /// Parameterless constructor for subclasses that do not build from a transport object.
        /// </summary>
        protected BaseHistoryHandReport()
        {
        }

        protected BaseHistoryHandReport( TBaseTransportObject transport, IServer server ):
            base( transport, server )
        {
        }

        #endregion

        #region Categories

        /// <summary>
        /// Private, like HeroHandCategoryAttribute, so only this class can tag properties with it;
        /// the other four categories are protected and open to subclasses.
        /// </summary>
        private class GeneralCategoryAttribute : OrderedCategoryAttribute
        {
            public GeneralCategoryAttribute() : base("General", 1)
            {
            }
        }

        protected class HeroCategoryAttribute : OrderedCategoryAttribute
        {
            public HeroCategoryAttribute() : base("Hero", 2)
            {
            }
        }

        protected class TableCategoryAttribute : OrderedCategoryAttribute
        {
            public TableCategoryAttribute() : base("Table", 3)
            {
            }
        }

        /// <summary>
        /// Category number 4. No property in this class uses it, so it is only available to
        /// subclasses.
        /// </summary>
        protected class MatchCategoryAttribute : OrderedCategoryAttribute
        {
            public MatchCategoryAttribute() : base("Match", 4)
            {
            }
        }

        protected class HandCategoryAttribute : OrderedCategoryAttribute
        {
            public HandCategoryAttribute() : base("Hand", 5)
            {
            }
        }

        private class HeroHandCategoryAttribute : OrderedCategoryAttribute
        {
            public HeroHandCategoryAttribute() : base("Hero hand", 6)
            {
            }
        }

        #endregion

        #region General Properties

        [GeneralCategory]
        [DisplayText("Server")]
        public string ServerName
        {
            // Re-exposes the base ServerName under the General category. It only reads
            // base.ServerName and has no setter.
            get { return base.ServerName; }
        }

        /// <summary>
        /// The "G" format shows the current culture's short date and long time pattern.
        /// </summary>
        [GeneralCategory]
        [DisplayText("Start date")]
        [DisplayFormatString("G")]
        public DateTime StartDate
        {
            get;
            protected set;
        }

        [GeneralCategory]
        [DisplayText("Finish date")]
        [DisplayFormatString("G")]
        public DateTime FinishDate
        {
            get;
            protected set;
        }

        #endregion

        #region Hero Properties

        [HeroCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public GamerExplorerLink PlayerLoginLink
        {
            get;
            protected set;
        }

        [HeroCategory]
        [DisplayText("Nickname")]
        public string PlayerNickname
        {
            get;
            protected set;
        }

        #endregion

        #region Table Properties

        [TableCategory]
        [DisplayText("Game")]
        public string GameCaption
        {
            get;
            protected set;
        }

        [TableCategory]
        [DisplayText("Stakes")]
        public PokerStakesAnte Stakes
        {
            get;
            protected set;
        }

        [TableCategory]
        [DisplayText("Table name")]
        public string TableName
        {
            get;
            protected set;
        }

        [TableCategory]
        [DisplayText("Currency")]
        public string Currency
        {
            get;
            protected set;
        }

        [TableCategory]
        [DisplayText("Attributes")]
        public PokerTableAttributes Attributes
        {
            get;
            protected set;
        }

        #endregion

        #region Hand Properties

        /// <summary>
        /// The custom "#########" format prints digits without group separators, so 1234567 shows
        /// as "1234567", and a value of 0 shows as an empty string.
        /// </summary>
        [HandCategory]
        [DisplayText("#")]
        [DisplayFormatString("#########")]
        public long HandNumber
        {
            get;
            protected set;
        }

        [HandCategory]
        [DisplayText("# of players")]
        public int Players
        {
            get;
            protected set;
        }

        [HandCategory]
        [DisplayText("Pot")]
        public Money Pot
        {
            get;
            protected set;
        }

        [HandCategory]
        [DisplayText("Board")]
        public string BoardCards
        {
            get;
            protected set;
        }

        #endregion

        #region Hero hand Properties

        [HeroHandCategory]
        [DisplayText("Position")]
        public TypesSelector PlayerPosition
        {
            get;
            protected set;
        }

        [HeroHandCategory]
        [DisplayText("Stack")]
        public Money InitialStack
        {
            get;
            protected set;
        }

        [HeroHandCategory]
        [DisplayText("Net")]
        public Money Net
        {
            get;
            protected set;
        }

        [HeroHandCategory]
        [DisplayText("Player rake")]
        public Money PlayerRake
        {
            get;
            protected set;
        }

        [HeroHandCategory]
        [DisplayText("JP fee")]
        public Money JackpotFee
        {
            get;
            protected set;
        }

        [HeroHandCategory]
        [DisplayText("Player bet")]
        public Money Bet
        {
            get;
            protected set;
        }

        [HeroHandCategory]
        [DisplayText("Combination")]
        public CardsCombinationsList CombinationCards
        {
            get;
            protected set;
        }

        [HeroHandCategory]
        [DisplayText("Pocket")]
        public string PocketCards
        {
            get;
            protected set;
        }

        /// <summary>
        /// Seats sits among the hero-hand properties but is tagged TableCategory, so it is grouped
        /// with the table columns.
        /// </summary>
        [TableCategory]
        [DisplayText("Seats")]
        public int Seats
        {
            get;
            protected set;
        }

        [HeroHandCategory]
        [DisplayText("Player win")]
        public Money Win
        {
            get;
            protected set;
        }

        /// <summary>
        /// Unlike the other properties here, its setter is public, so code outside the class
        /// hierarchy can assign it.
        /// </summary>
        [HeroHandCategory]
        [DisplayText("Player AiC")]
        public Money AllInCashout
        {
            get;
            set;
        }

        /// <summary>
        /// Tagged with the COMP_POINTS feature key in addition to the Hero hand category.
        /// </summary>
        [HeroHandCategory]
        [DisplayText("CP")]
        [Feature(FeatureKeys.COMP_POINTS)]
        public Money CompPoints
        {
            get;
            protected set;
        }

        #endregion

        #region BO Properties

        /// <summary>
        /// TableId and WalletId have no category or display text, unlike every other property
        /// declared in this class.
        /// </summary>
        public BLBaseGUID TableId
        {
            get;
            protected set;
        }

        public BLBaseGUID WalletId
        {
            get;
            protected set;
        }

        #endregion
    }
}
