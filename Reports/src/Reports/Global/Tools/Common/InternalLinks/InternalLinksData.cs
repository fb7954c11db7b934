using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks
{
    /// <summary>
    /// The tournaments and tournament settings that links may open, as the server found them.
    /// </summary>
    internal class InternalLinksData
    {
        public IReadOnlyList<BLFoundTournament> Tournaments { get; set; }

        public IReadOnlyList<BLFoundTournamentSetting> TournamentSettings { get; set; }
    }
}
