/*
 * Builds the request for the details of one result row. The row is identified by a result query id
 * and a result id and is bounded by a time period. The three values are fixed at construction and
 * converted to transport form only when GetTransport is called.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList
{
    internal class TournamentOpponentStatisticsDetailsFilter : BLReportBaseFilter
    {
        private readonly string resultQueryId;
        private readonly BLBaseGUID resultId;
        private readonly BLDateTimeRange period;

        public TournamentOpponentStatisticsDetailsFilter(string resultQueryId, BLBaseGUID resultId,
            BLDateTimeRange period, IServer server) : base(server)
        {
            this.resultQueryId = resultQueryId;
            this.resultId = resultId;
            this.period = period;
        }

        public override object GetTransport()
        {
            TTournamentOpponentStatisticsDetailsFilter transport;
            // The GUID and the date range go through the same TLConverter helpers that the list
            // filter uses, so both requests encode these values the same way.
            transport = new TTournamentOpponentStatisticsDetailsFilter
            {
                resultQueryId = resultQueryId,
                resultId = TLConverter.PrepareGuid(resultId),
                period = TLConverter.PrepareDateRange(period, false)
            };
            // The shared base fields are applied through InitFilter, and its result is what this
            // method returns.
            return InitFilter(transport);
        }
    }
}
