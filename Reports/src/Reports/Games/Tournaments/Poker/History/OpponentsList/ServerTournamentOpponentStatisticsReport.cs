/*
 * Defines a row of the server-wide opponent statistics report, where the hero is not fixed. The
 * hero therefore gets the same login, face, nickname, country, status and attribute columns as the
 * opponent. The constructor copies most hero fields out of PlayerInfo once, after the base
 * constructor has run on the transport, so they are get-only snapshots. HeroAttributes instead
 * reads PlayerInfo.Attributes on every access. GetOrderProperties puts the shared game columns
 * first, then the hero block, then the opponent block, then the results.
 */
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerProfile.BLPlayerAttributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList
{
    [ClassVersion("1.2")]
    internal class ServerTournamentOpponentStatisticsReport : TournamentOpponentStatisticsReport
    {
        public ServerTournamentOpponentStatisticsReport(TTournamentOpponentStatistics transport, IServer server)
            : base(transport, server)
        {
            BLPublicPlayerInfo hero = PlayerInfo.Public;
            // The login becomes an explorer link. DefaultExplorer names this column as the row's
            // default.
            HeroLogin = new PlayerExplorerLink(hero, true);
            HeroFace = hero.Face;
            HeroNickname = hero.Nickname;
            // The country is turned into display text through the session's country lookup, keyed
            // by PlayerInfo.CountryId rather than by anything in the public info.
            HeroCountry = SessionData.Countries[PlayerInfo.CountryId];
            // The status value combines the public status id and reactivation date with the
            // trusted flag from PlayerInfo, resolved against the server constants and
            // dictionaries.
            HeroStatus = new PlayerStatusInfo(hero.StatusId, hero.ReactivationDate, PlayerInfo.Trusted, Constants,
                ServerDictionaries);
        }

        [HeroCategory]
        [DisplayText("Login")]
        [ShowLinkButton]
        public ExplorerLink HeroLogin { get; }

        [HeroCategory]
        [DisplayText("Face")]
        public string HeroFace { get; }

        [HeroCategory]
        [DisplayText("Nickname")]
        public string HeroNickname { get; }

        [HeroCategory]
        [DisplayText("Country")]
        public string HeroCountry { get; }

        [HeroCategory]
        [DisplayText("Status")]
        public PlayerStatusInfo HeroStatus { get; }

        [HeroCategory]
        [DisplayText("Player attributes")]
        public IReadOnlyList<PlayerAttribute> HeroAttributes => PlayerInfo.Attributes;

        /// <summary>
        /// Opening the row follows the hero link, since the hero varies between rows in this
        /// report.
        /// </summary>
        public override string DefaultExplorer => nameof(HeroLogin);

        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(GameType), nameof(Currency), nameof(SuspicionTypes), nameof(HeroLogin), nameof(HeroFace),
                nameof(HeroNickname), nameof(HeroCountry), nameof(HeroStatus), nameof(HeroAttributes),
                nameof(OpponentLogin), nameof(OpponentFace), nameof(OpponentNickname), nameof(OpponentCountry),
                nameof(OpponentStatus), nameof(OpponentAttributes), nameof(Games), nameof(AvgBuyIn), nameof(HeroNet),
                nameof(HeroItm), nameof(HeroRoiDiff), nameof(HeroRoi), nameof(OppNet), nameof(OppItm),
                nameof(OppRoiDiff), nameof(OppRoi)
            };
        }

        /// <summary>
        /// The protected parameterless constructor leaves every hero property unset.
        /// </summary>
        protected ServerTournamentOpponentStatisticsReport()
        { }
    }
}
