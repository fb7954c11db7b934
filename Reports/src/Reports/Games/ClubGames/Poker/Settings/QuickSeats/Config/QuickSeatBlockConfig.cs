using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Config
{
    /// <summary>
    /// What a category allows a kind of block to show.
    /// </summary>
    internal class QuickSeatBlockConfig
    {
        public QuickSeatBlockConfig(QuickSeatBlockType blockType, IReadOnlyList<QuickSeatBlockField> enabledFields)
        {
            BlockType = blockType;
            EnabledFields = enabledFields;
        }

        public QuickSeatBlockType BlockType { get; }

        public IReadOnlyList<QuickSeatBlockField> EnabledFields { get; }
    }
}
