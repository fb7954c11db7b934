/*
 * Wraps a found tournament setting for a search list whose text is the setting's Name.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting
{
    /// <summary>
    /// A row of the tournament setting search.
    /// </summary>
    internal class FoundTournamentSettingRow
    {
        public FoundTournamentSettingRow(BLFoundTournamentSetting tournamentSetting)
        {
            TournamentSetting = tournamentSetting;
        }

        public BLFoundTournamentSetting TournamentSetting { get; }

        /// <summary>
        /// Lists that show rows by ToString display the setting's name.
        /// </summary>
        public override string ToString()
        {
            return TournamentSetting.Name;
        }
    }
}
