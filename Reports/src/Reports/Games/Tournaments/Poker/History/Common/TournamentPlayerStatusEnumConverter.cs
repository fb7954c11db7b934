/*
 * Maps eight tournament player statuses to the GUIDs the server uses for them. It reads the GUIDs
 * from a BLTournamentPlayerStatus instance and hands the map to GuidEnumConverter.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    internal class TournamentPlayerStatusEnumConverter : GuidEnumConverter<TournamentPlayerStatus>
    {
        /// <summary>
        /// Each enum member is paired with the property of the same name on the passed instance, so
        /// every GUID comes from that instance. A key repeated in this collection initializer would
        /// throw ArgumentException when the converter is constructed.
        /// </summary>
        public TournamentPlayerStatusEnumConverter(BLTournamentPlayerStatus tournamentPlayerStatus)
            : base(
                new Dictionary<TournamentPlayerStatus, BLBaseGUID>
                {
                    { TournamentPlayerStatus.Finished, tournamentPlayerStatus.Finished },
                    { TournamentPlayerStatus.FinishedNotPlayed, tournamentPlayerStatus.FinishedNotPlayed },
                    { TournamentPlayerStatus.Registered, tournamentPlayerStatus.Registered },
                    { TournamentPlayerStatus.Unregistered, tournamentPlayerStatus.Unregistered },
                    { TournamentPlayerStatus.Cancaled, tournamentPlayerStatus.Cancaled },
                    { TournamentPlayerStatus.CancaledNotPlayed, tournamentPlayerStatus.CancaledNotPlayed },
                    { TournamentPlayerStatus.KickedOut, tournamentPlayerStatus.KickedOut },
                    { TournamentPlayerStatus.KickedOutNotPlayed, tournamentPlayerStatus.KickedOutNotPlayed }
                }
            )
        {
        }
    }
}
