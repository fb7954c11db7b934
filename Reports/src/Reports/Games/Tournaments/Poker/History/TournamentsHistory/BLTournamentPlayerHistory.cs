/*
 * Represents one player's entry in a poker tournament as a report row built from a
 * TPokerTournamentPlayerHistory transport. All data comes from BLBasePlayerTournamentHistory, and
 * this class only sets the caption and the order of the displayed properties.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.Regular;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentsHistory
{
    [ClassVersion("1.38")]
    internal class BLTournamentPlayerHistory : BLBasePlayerTournamentHistory
    {
        #region ctors

        protected BLTournamentPlayerHistory(TPokerTournamentPlayerHistory obj, IServer server)
            : base(obj, server)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// The caption is the same as BLTournamentHistory's, so player rows and tournament rows
        /// share the title Poker Tournament History.
        /// </summary>
        public override string GetCaption()
        {
            return "Poker Tournament History";
        }

        /// <summary>
        /// The list opens with player identity, then tournament data, costs, the player's own
        /// contributions and fees, results, settings and statuses. It closes with session details
        /// such as IP addresses, device, clients and user agents, then TotalEntriesForPaytable.
        /// Each string must match a property name.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "PlayerAccount",
                "NicknameValue",
                "RegistrationDate",
                "StartDate",
                "StartTime",
                "FinishDate",
                "TournamentId",
                "TournamentSettingId",
                "NameLink",
                "SeriesName",
                "BountyJpName",
                "Game",
                "Attributes",
                "Tags",
                "InitialBalance",
                "CurrencyCode",
                "BuyInCostDetails",
                "RebuyCostDetails",
                "AddonCostDetails",
                "TotalBuyIn",
                "TotalRebuy",
                "TotalAddon",
                "TotalAdditionalBuyIn",
                "ContributionDetails",
                "PlayerTotalBuyInPrizeFee",
                "BuyIn",
                "RebuyDetails",
                "Addon",
                "AdditionalBuyIn",
                "PlayerTotalFeesDetails",
                "KnockoutFeeDetails",
                "BountyJpFee",
                "PlayerPlace",
                "PlayerPrize",
                "KnockoutBounty",
                "BountyJackpotWin",
                "BountyJackpot",
                "PlayerComppoints",
                "OverlayDetails",
                "GuaranteedPrize",
                "PayoutTable",
                "LevelLength",
                "Seats",
                "TotalPlayers",
                "TotalEntries",
                "TournamentStatus",
                "ClosingBalance",
                "TournamentPlayerStatus",
                "IpAddresses",
                "LoginDeviceId",
                "Clients",
                "OperatingSystems",
                "UserAgents",
                "TotalEntriesForPaytable"
            };
        }

        #endregion

        protected BLTournamentPlayerHistory()
        {
        }
    }
}
