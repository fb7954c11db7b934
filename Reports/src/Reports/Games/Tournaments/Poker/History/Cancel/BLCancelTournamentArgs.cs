/*
 * Holds the tournament runs to cancel and the reason given, and converts them into the cancel
 * request transport. The ids are sent as an array, and the reason goes through PrepareString.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Cancel
{
    /// <summary>
    /// The runs to cancel and the reason the players are told.
    /// </summary>
    internal class BLCancelTournamentArgs : ITransportable<TCancelTournamentArgs>
    {
        public ICollection<BLBaseGUID> TournamentIds { get; set; }

        public string Reason { get; set; }

        public TCancelTournamentArgs CreateTransport()
        {
            // A new transport is built on each call, so a later change to TournamentIds or Reason
            // only reaches the transports created after it.
            return new TCancelTournamentArgs
            {
                tournamentGuids = TLConverter.PrepareGUIDArray(TournamentIds),
                reason = TLConverter.PrepareString(Reason)
            };
        }
    }
}
