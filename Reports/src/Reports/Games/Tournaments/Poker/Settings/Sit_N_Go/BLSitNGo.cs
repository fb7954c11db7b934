/*
 * A sit'n'go entry in the poker tournament settings list. The shared base report builds it from
 * the server's poker tournament setting; only its caption and one extra ID column are its own.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go
{
    /// <summary>
    /// A poker sit'n'go setting in the settings list.
    /// </summary>
    [ClassVersion("1.0")]
    internal class BLSitNGo : BLBaseTournamentSettingReport
    {
        protected BLSitNGo(TPokerTournamentSettings transport, IServer server)
            : base(transport, server)
        {
        }

        protected BLSitNGo()
        {
        }

        /// <summary>
        /// Shows the base setting ID a second time, under a sit'n'go heading in the common
        /// category.
        /// </summary>
        [CommonCategory]
        [DisplayText("Sit'n'go setting ID")]
        public string SiNGoSettingId => TournamentSettingId;

        public override string GetCaption()
        {
            return "Sit'n'Go";
        }
    }
}
