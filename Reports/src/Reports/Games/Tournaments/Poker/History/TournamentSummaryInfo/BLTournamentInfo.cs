/*
 * Presents the summary info of a poker tournament on top of the sit-and-go info base. Each
 * transport constructor wraps the transport's history part in a BLTournamentHistory for the same
 * server and passes it, together with the transport itself, to the base. The class adds a
 * tournament name property and fixes the caption and the order in which properties are listed.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentsHistory;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentSummaryInfo
{
    [ClassVersion("1.23")]
    internal class BLTournamentInfo : BLBaseSitNGoInfo
    {
        #region ctors

        /// <summary>
        /// The Chinese poker info's history is cast to TPokerTournamentHistory before wrapping. The
        /// cast fails at run time if that history is of another type.
        /// </summary>
        protected BLTournamentInfo(TChinesePokerTournamentInfo transport, IServer server)
            : base(new BLTournamentHistory((TPokerTournamentHistory)transport.history, server), transport, server)
        {
        }

        protected BLTournamentInfo(TPokerTournamentInfo transport, IServer server)
            : base(new BLTournamentHistory(transport.history, server), transport, server)
        {
        }

        #endregion

        #region Categories

        /// <summary>
        /// Exposes the base Name under the label Tournament name, so it can appear in the order
        /// list as TournamentName.
        /// </summary>
        [CommonCategory]
        [DisplayText("Tournament name")]
        public string TournamentName
        {
            get
            {
                return Name;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The caption is Name with "Tournament " in front, so a tournament named Sunday Major
        /// gives "Tournament Sunday Major".
        /// </summary>
        public override string GetCaption()
        {
            return "Tournament " + Name;
        }

        /// <summary>
        /// These are plain property-name strings in display order. A renamed property has to be
        /// renamed here as well, because nothing ties the strings to the code.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "CreationDate",
                "RegistrationStart",
                "TournamentStartDate",
                "TournamentStartTime",
                "TournamentEnd",
                "TournamentName",
                "SeriesName",
                "CurrencyCode",
                "Game",
                "BuyInCostDetails",
                "RebuyCostDetails",
                "AddonCostDetails",
                "TotalBuyIn",
                "TotalRebuy",
                "TotalAddon",
                "PrizePoolDetails",
                "TotalBuyInsDetails",
                "OverlayDetails",
                "GuaranteedPrize",
                "KnockoutPoolDetails",
                "BountyJackpotWin",
                "BountyJpFees",
                "TotalFeesDetails",
                "Comppoints",
                "LevelLength",
                "Seats",
                "TotalPlayers",
                "TotalEntries",
                "Visibility",
                "DetailedStatus",
                "RemainingPlayers",
                "CurrentLevelString",
                "RuleName",
                "Password",
                "TotalEntriesForPaytable"
            };
        }

        #endregion

        /// <summary>
        /// This protected parameterless constructor does nothing itself and leaves all state to the
        /// base default constructor.
        /// </summary>
        protected BLTournamentInfo()
        {
        }
    }
}
