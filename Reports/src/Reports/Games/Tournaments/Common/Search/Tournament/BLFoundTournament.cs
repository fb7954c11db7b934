/*
 * Holds one tournament run returned by a search, taking its name, kind, cost and start from the
 * transport caption.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.FindTournament;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament
{
    /// <summary>
    /// A tournament run that a search found, with its start.
    /// </summary>
    internal class BLFoundTournament : BLBaseFoundTournament
    {
        /// <summary>
        /// With no caption the name, kind, cost and start are all null; the status comes from the
        /// transport itself.
        /// </summary>
        public BLFoundTournament(TTournamentShortInfo transport, IServer server)
            : base(transport, transport.caption?.name, transport.caption?.tourneyType, transport.caption?.cost,
                "DYID_TOURNAMENT_STATUS", transport.status, server)
        {
            StartDate = transport.caption?.startDate;
        }

        public DateTime? StartDate { get; }

        public override string TypeCode => TournamentTypeDescription.Convert(TourneyType);
    }
}
