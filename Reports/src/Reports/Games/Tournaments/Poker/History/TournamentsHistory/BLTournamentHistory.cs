/*
 * Represents one poker tournament history record for display. It can be built from full info
 * transports, Chinese or regular poker, which pass their history part to the base and also set
 * StatusState from the transport's object state. It can also be built directly from history
 * transports, which leave StatusState as the base sets it. The class adds a tournament setting id
 * property and fixes the caption and the order in which properties are listed.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentsHistory
{
    [ClassVersion("1.32")]
    internal class BLTournamentHistory : BLBaseSitNGoHistory
    {
        #region ctors

        /// <summary>
        /// The info transports carry objState beside the history, so it is cast to ObjectStatus
        /// here. The history-only constructors below do not set StatusState.
        /// </summary>
        public BLTournamentHistory(TChinesePokerTournamentInfo transport, IServer server)
            : base(transport.history, server)
        {
            StatusState = (ObjectStatus)transport.objState;
        }

        public BLTournamentHistory(TPokerTournamentInfo transport, IServer server)
            : base(transport.history, server)
        {
            StatusState = (ObjectStatus)transport.objState;
        }

        /// <summary>
        /// Unlike the other three constructors this one is protected, so only this class and
        /// derived types can build from a Chinese poker history transport.
        /// </summary>
        protected BLTournamentHistory(TChinesePokerTournamentHistory transport, IServer server)
            : base(transport, server)
        {
        }

        public BLTournamentHistory(TPokerTournamentHistory transport, IServer server)
            : base(transport, server)
        {
        }

        #endregion

        #region Categories

        /// <summary>
        /// Shows the base SettingIdString under the label Tournament setting ID, and it heads the
        /// order list below.
        /// </summary>
        [CommonCategory]
        [DisplayText("Tournament setting ID")]
        public string TournamentSettingId
        {
            get
            {
                return SettingIdString;
            }
        }

        #endregion

        #region Methods

        public override string GetCaption()
        {
            return "Poker Tournament History";
        }

        /// <summary>
        /// Property names in display order. NameLink takes the place where BLTournamentInfo lists
        /// TournamentName, and each string must match a property name.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "TournamentSettingId",
                "CreationDate",
                "RegistrationStart",
                "StartDate",
                "StartTime",
                "FinishDate",
                "NameLink",
                "SeriesName",
                "BountyJpName",
                "CurrencyCode",
                "Game",
                "Attributes",
                "Tags",
                "BuyInCostDetails",
                "RebuyCostDetails",
                "AddonCostDetails",
                "TotalBuyIn",
                "TotalRebuy",
                "TotalAddon",
                "TotalAdditionalBuyIn",
                "TotalPlayers",
                "TotalEntries",
                "PrizePoolDetails",
                "TotalBuyInsDetails",
                "OverlayDetails",
                "GuaranteedPrize",
                "TotalFeesDetails",
                "KnockoutPoolDetails",
                "BountyJackpotWin",
                "BountyJpFees",
                "Comppoints",
                "PayoutTable",
                "LevelLength",
                "Seats",
                "StatusName",
                "RuleName",
                "TotalEntriesForPaytable"
            };
        }

        #endregion

        protected BLTournamentHistory()
        {
        }
    }
}
