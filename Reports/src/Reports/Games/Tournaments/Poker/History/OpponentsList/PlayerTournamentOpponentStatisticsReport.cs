/*
 * Defines a row of the opponent statistics report as seen from one player. The base report
 * supplies the opponent, game and result columns. This class adds only the hero's login, as plain
 * text. The constructor reads PlayerInfo after the base constructor has run on the transport.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerProfile.BLPlayerAttributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList
{
    [ClassVersion("1.2")]
    internal class PlayerTournamentOpponentStatisticsReport : TournamentOpponentStatisticsReport
    {
        public PlayerTournamentOpponentStatisticsReport()
        { }

        public PlayerTournamentOpponentStatisticsReport(TTournamentOpponentStatistics transport,
            IServer server) : base(transport, server)
        {
            // Only the login is kept, as a string. Unlike the server report, this class builds no
            // link, face, country or status for the hero.
            Hero = PlayerInfo.Public.Login;
        }

        [EmptyCategory]
        public string Hero { get; }

        /// <summary>
        /// Hero here is a plain string, so the default explorer is set to the opponent login column
        /// instead.
        /// </summary>
        public override string DefaultExplorer => nameof(OpponentLogin);

        /// <summary>
        /// Hero comes right before the opponent columns, so each row reads as hero, then opponent,
        /// then results.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(GameType), nameof(Currency), nameof(SuspicionTypes), nameof(Hero), nameof(OpponentLogin),
                nameof(OpponentFace), nameof(OpponentNickname), nameof(OpponentCountry), nameof(OpponentStatus),
                nameof(OpponentAttributes), nameof(Games), nameof(AvgBuyIn), nameof(HeroNet), nameof(HeroItm),
                nameof(HeroRoiDiff), nameof(HeroRoi), nameof(OppNet), nameof(OppItm), nameof(OppRoiDiff), nameof(OppRoi)
            };
        }
    }
}
