/*
 * A search result pairing a series GUID with its name. Its text form is the name.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries.Search
{
    /// <summary>
    /// A row of the satellite series search.
    /// </summary>
    internal class FoundTournamentSeriesRow
    {
        public FoundTournamentSeriesRow(TPokerTournamentSeriesInfo series)
        {
            SatelliteSeriesId = TLConverterBase.GetBaseGUID(series.guid);
            Name = series.name;
        }

        public BLBaseGUID SatelliteSeriesId { get; }

        public string Name { get; }

        /// <summary>
        /// Controls that show the object itself display the series name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
