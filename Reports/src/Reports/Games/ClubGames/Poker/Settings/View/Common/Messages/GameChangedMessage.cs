using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages
{
    /// <summary>
    /// Sent by the table-group editor's game page when another game is chosen: the game's name and
    /// its kind of poker game (null for a game of another kind).
    /// </summary>
    internal class GameChangedMessage
    {
        public GameChangedMessage(string gameName, BLBaseGUID gameType)
        {
            GameName = gameName;
            GameType = gameType;
        }

        public string GameName { get; }

        public BLBaseGUID GameType { get; }
    }
}
