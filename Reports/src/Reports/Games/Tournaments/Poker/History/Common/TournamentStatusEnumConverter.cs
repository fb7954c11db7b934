/*
 * Maps fourteen tournament statuses to server GUIDs taken from a BLTournamentStatuses instance,
 * and gives that table to GuidEnumConverter. PokerTournamentRepository.CountTournaments builds
 * this converter from Constants.TournamentStatuses to turn requested statuses into GUIDs.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    internal class TournamentStatusEnumConverter : GuidEnumConverter<TournamentStatus>
    {
        /// <summary>
        /// Each status may appear only once, because a duplicate key in this collection initializer
        /// throws ArgumentException during construction. The GUID values all come from the instance
        /// passed in, so the resulting table depends entirely on it.
        /// </summary>
        public TournamentStatusEnumConverter(BLTournamentStatuses tournamentStatuses)
            : base(
                new Dictionary<TournamentStatus, BLBaseGUID>
                {
                    { TournamentStatus.Cancelling, tournamentStatuses.Cancelling },
                    { TournamentStatus.Completed, tournamentStatuses.Completed },
                    { TournamentStatus.Running, tournamentStatuses.Running },
                    { TournamentStatus.Seating, tournamentStatuses.Seating },
                    { TournamentStatus.Registering, tournamentStatuses.Registering },
                    { TournamentStatus.Announced, tournamentStatuses.Announced },
                    { TournamentStatus.Created, tournamentStatuses.Created },
                    { TournamentStatus.Dealing, tournamentStatuses.Dealing },
                    { TournamentStatus.LateRegistration, tournamentStatuses.LateRegistration },
                    { TournamentStatus.Unknown, tournamentStatuses.Unknown },
                    { TournamentStatus.CanceledAfter, tournamentStatuses.CanceledAfter },
                    { TournamentStatus.CanceledBeforeStart, tournamentStatuses.CanceledBeforeStart },
                    { TournamentStatus.CanceledNotPaid, tournamentStatuses.CanceledNotPaid },
                    { TournamentStatus.Paused, tournamentStatuses.Paused }
                })
        {
        }
    }
}
