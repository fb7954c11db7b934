/*
 * Turns the sixteen mission type values of the transport into read-only ids for mission-based
 * contests. The four casino game missions come last, both in the constructor and in the property
 * list.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the mission types of mission-based contests.
    /// </summary>
    public class MissionTypeIds
    {
        public MissionTypeIds(TMissionTypes transport)
        {
            EarnCompPoints = new BLBaseGUID(0L, transport.EARN_COMP_POINTS);
            // Several names are shorter than their transport fields. EarnLevel reads
            // EARN_CP_LEVEL, and ExchangeCompPoints reads EXCHANGE_CP.
            EarnLevel = new BLBaseGUID(0L, transport.EARN_CP_LEVEL);
            EnterLobby = new BLBaseGUID(0L, transport.ENTER_LOBBY);
            ExchangeCompPoints = new BLBaseGUID(0L, transport.EXCHANGE_CP);
            GenerateRake = new BLBaseGUID(0L, transport.GENERATE_RAKE);
            BluffAtCashTables = new BLBaseGUID(0L, transport.BLUFF_AT_CASH_TABLES);
            GetSpecificCombination = new BLBaseGUID(0L, transport.GET_SPECIFIC_COMBINATION);
            GoAllInAtCashTables = new BLBaseGUID(0L, transport.GO_ALL_IN_AT_CASH_TABLES);
            PlayHands = new BLBaseGUID(0L, transport.PLAY_HANDS);
            WinHandsAgainstCombination = new BLBaseGUID(0L, transport.WIN_HANDS_AGAINST_COMBINATION);
            KickPlayers = new BLBaseGUID(0L, transport.KICK_PLAYERS);
            PlayTournaments = new BLBaseGUID(0L, transport.PLAY_TOURNAMENTS);
            // The last four drop the transport suffix IN_CASINO_GAMES. PlayRounds also reads the
            // singular PLAY_ROUND_IN_CASINO_GAMES, so searching for a transport name may not find
            // its property.
            AccumulateWinnings = new BLBaseGUID(0L, transport.ACCUMULATE_WINNINGS_IN_CASINO_GAMES);
            GetWinningStreak = new BLBaseGUID(0L, transport.GET_WINNING_STREAK_IN_CASINO_GAMES);
            PlaceBets = new BLBaseGUID(0L, transport.PLACE_BETS_IN_CASINO_GAMES);
            PlayRounds = new BLBaseGUID(0L, transport.PLAY_ROUND_IN_CASINO_GAMES);
        }

        /// <summary>
        /// Each property is get-only and assigned only in the constructor.
        /// </summary>
        public BLBaseGUID EarnCompPoints { get; }

        public BLBaseGUID EarnLevel { get; }

        public BLBaseGUID EnterLobby { get; }

        public BLBaseGUID ExchangeCompPoints { get; }

        public BLBaseGUID GenerateRake { get; }

        public BLBaseGUID BluffAtCashTables { get; }

        public BLBaseGUID GetSpecificCombination { get; }

        public BLBaseGUID GoAllInAtCashTables { get; }

        public BLBaseGUID PlayHands { get; }

        public BLBaseGUID WinHandsAgainstCombination { get; }

        public BLBaseGUID KickPlayers { get; }

        public BLBaseGUID PlayTournaments { get; }

        /// <summary>
        /// AccumulateWinnings, GetWinningStreak, PlaceBets and PlayRounds are the casino game
        /// missions.
        /// </summary>
        public BLBaseGUID AccumulateWinnings { get; }

        public BLBaseGUID GetWinningStreak { get; }

        public BLBaseGUID PlaceBets { get; }

        public BLBaseGUID PlayRounds { get; }
    }
}
