/*
 * Builds one row of the tournament hand-history report from a TPlayerPokerHandHistory transport
 * record. The base class fills the common hand fields. The constructor then adds the tournament
 * id, tournament type and tournament name, and pairs the player's nickname with the entry number.
 * GetOrderProperties fixes the column list, where the nickname with entry number follows the
 * player login link.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.GameStatistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics.TournamentsHistory;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics.TournamentsHistory.HandsHistory
{
    [ClassVersion("1.5")]
    internal class PokerTournamentStatisticsHandHistoryReport : BasePokerStatisticsHandHistoryReport
    {
        protected PokerTournamentStatisticsHandHistoryReport(TPlayerPokerHandHistory transport, IServer server)
            : base(transport, server)
        {
            TournamentId = TLConverterBase.GetBaseGUID(transport.tournamentId);
            TourneyType = TLConverterBase.GetBaseGUID(transport.tourneyType);
            TournamentName = transport.tournamentName;
            
            // This check runs after the base constructor, so PlayerNickname already holds whatever
            // the base set. When it is null, TournamentPlayerNickName stays null.
            if (PlayerNickname != null)
            {
                TournamentPlayerNickName = new TournamentPlayerNickName(PlayerNickname, transport.entryNumber);    
            }
        }

        [BaseHistoryHandReport.HeroCategory]
        [DisplayText("Nickname")]
        public TournamentPlayerNickName TournamentPlayerNickName { get; }
        
        /// <summary>
        /// TournamentId, TourneyType and TournamentName have no display attributes and are not
        /// named in GetOrderProperties.
        /// </summary>
        public BLBaseGUID TournamentId { get; }
        
        public BLBaseGUID TourneyType { get; }
        
        public string TournamentName { get; }
        
        /// <summary>
        /// PlayerNickname itself is not listed, only TournamentPlayerNickName, and the tournament
        /// id, type and name are left out.
        /// </summary>
        public override string[] GetOrderProperties()
            => new[]
            {
                nameof(StartDate),
                nameof(FinishDate),
                nameof(PlayerLoginLink),
                nameof(TournamentPlayerNickName),
                nameof(GameCaption),
                nameof(Stakes),
                nameof(TableName),
                nameof(Currency),
                nameof(Seats),
                nameof(HandNumber),
                nameof(Players),
                nameof(Pot),
                nameof(BoardCards),
                nameof(PlayerPosition),
                nameof(InitialStack),
                nameof(Net),
                nameof(PocketCards),
                nameof(CombinationCards),
                nameof(Bet),
                nameof(Win),
                nameof(AllInCashout)
            };
    }
}
