using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core
{
    /// <summary>
    /// A windfall tournament setting as its editor edits it: names, descriptions and tags.
    /// </summary>
    internal class PokerWindfallSetting
    {
        public IReadOnlyList<BLLocalizedString> Captions { get; set; } = new List<BLLocalizedString>();

        public IReadOnlyList<BLLocalizedString> Descriptions { get; set; } = new List<BLLocalizedString>();

        public IReadOnlyList<string> Tags { get; set; } = new List<string>();
    }
}
