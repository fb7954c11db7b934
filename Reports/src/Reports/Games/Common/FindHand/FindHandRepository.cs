/*
 * Searches the server for the hands of a tournament by hand number and wraps each result as a
 * HistoryHand. A failed call is raised as an exception instead of returning an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.FindHand
{
    /// <summary>
    /// Asks the server for the hands that carry a number.
    /// </summary>
    internal class FindHandRepository : BaseRepository
    {
        public FindHandRepository(IServer server) : base(server)
        {
        }

        /// <summary>
        /// The hands of the tournament with the number.
        /// </summary>
        public async Task<IReadOnlyList<HistoryHand>> SearchTournamentHands(BLBaseGUID tournamentId, long handNumber)
        {
            var args = await SimplifiedServiceCall.CallAsync(MethodIdCM.SEARCH_TOURNAMENT_HANDS_BY_NUMBER, server,
                new object[] { tournamentId, handNumber }, null);
            if (!args.IsLoaded)
            {
                // A transport error is thrown as it is; otherwise the logic errors are joined, so
                // errors A and B give the message "A; B".
                throw args.Error ?? new LogicException(string.Join("; ", args.LogicErrors.Select(error => error.ToString())));
            }

            // Objects that are not transport objects are skipped, and the list keeps the order the
            // server returned.
            return args.Objects.OfType<TBaseTransportObject>().Select(hand => HistoryHand.Create(hand, server)).ToList();
        }
    }
}
