/*
 * Builds the transport request for a single tournament setting, identified by the id the caller
 * sets.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings
{
    /// <summary>
    /// Asks the server for one tournament setting by its id.
    /// </summary>
    internal class BLTournamentSettingFilter : ITransportable<TPokerTournamentSettingsFilter>
    {
        public BLBaseGUID TournamentSettingsId { get; set; }

        public TPokerTournamentSettingsFilter CreateTransport()
        {
            // The transport takes an array of setting ids, so the one id is wrapped into an array;
            // any handling of an unset id is left to PrepareGUIDArray.
            return new TPokerTournamentSettingsFilter { tournamentSettingGuids = TLConverter.PrepareGUIDArray(TournamentSettingsId) };
        }
    }
}
