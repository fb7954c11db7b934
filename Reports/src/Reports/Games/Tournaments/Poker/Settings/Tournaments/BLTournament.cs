/*
 * A regular tournament entry in the poker tournament settings list. The shared base report builds
 * it from the server's poker tournament setting; only its caption is its own.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments
{
    /// <summary>
    /// A poker tournament setting in the settings list.
    /// </summary>
    [ClassVersion("1.0")]
    internal class BLTournament : BLBaseTournamentSettingReport
    {
        protected BLTournament(TPokerTournamentSettings obj, IServer server)
            : base(obj, server)
        {
        }

        /// <summary>
        /// Leaves the base state unset; only the other constructor fills it from the transport.
        /// </summary>
        protected BLTournament()
        {
        }

        public override string GetCaption()
        {
            return "Tournaments";
        }
    }
}
