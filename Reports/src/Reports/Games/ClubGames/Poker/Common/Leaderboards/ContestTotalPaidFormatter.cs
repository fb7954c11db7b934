using System;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards
{
    /// <summary>
    /// Writes a contest's paid prizes a line each, amounts in the row's server format.
    /// </summary>
    internal class ContestTotalPaidFormatter
    {
        public string Format(ContestTotalPaid contestTotalPaid, BLReportBase context)
        {
            return string.Join(Environment.NewLine, contestTotalPaid.Values.Select(value =>
                value is Money money ? money.ToString(context.ServerFormatProvider) : value.ToString()));
        }
    }
}
