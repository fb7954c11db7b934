/*
 * Serves a satellite-series search box. Find sends the name mask to the server in a series filter
 * and wraps each returned series info as a FoundTournamentSeriesRow. It then reports the outcome
 * both through the OnFound event and as its return value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries.Search
{
    /// <summary>
    /// Finds satellite (tournament) series by their name mask.
    /// </summary>
    internal class FindTournamentSeriesService : IFindSingleObjectService<FoundTournamentSeriesRow>
    {
        private readonly IServer server;

        public FindTournamentSeriesService(IServer server)
        {
            this.server = server;
        }

        public event Action<bool, int, IReadOnlyList<FoundTournamentSeriesRow>> OnFound;

        public async Task<FindObjects<FoundTournamentSeriesRow>> Find(string mask)
        {
            // A null mask is sent as an empty string.
            AsyncCallEventArgs result = await SimplifiedServiceCall.CallAsync(MethodIdCM.LIST_POKER_TOURNAMENT_SERIES, server,
                new object[] { new TPokerTournamentSeriesFilter { seriesName = mask ?? string.Empty } }, null);
            var found = new FindObjects<FoundTournamentSeriesRow>();
            // On a failed call, the FindObjects created with its parameterless constructor is
            // returned unchanged.
            if (result.IsLoaded)
            {
                List<FoundTournamentSeriesRow> rows = result.Objects.OfType<TPokerTournamentSeriesInfo>().Select(series => new FoundTournamentSeriesRow(series)).ToList();
                // The total is just the number of rows received. No paging is applied here.
                found = new FindObjects<FoundTournamentSeriesRow>(rows, rows.Count);
            }
            // The event fires on success and on failure alike. Subscribers tell the two apart by
            // the first argument.
            OnFound?.Invoke(found.IsLoaded, found.TotalCount, found.Objects);
            return found;
        }
    }
}
