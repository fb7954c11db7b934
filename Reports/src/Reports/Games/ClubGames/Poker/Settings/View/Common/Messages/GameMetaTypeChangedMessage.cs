using Com.Torsatra.ServiceManager.Reports.Common.Games;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages
{
    /// <summary>
    /// Sent by the table-group editor's game page when the kind of game (poker, Chinese poker)
    /// changes.
    /// </summary>
    internal class GameMetaTypeChangedMessage
    {
        public GameMetaTypeChangedMessage(GameMetaType gameMetaType)
        {
            GameMetaType = gameMetaType;
        }

        public GameMetaType GameMetaType { get; }
    }
}
