/*
 * Paged, serializable filter for the regular tournament settings list. It shares all behaviour
 * with the base filter and only fixes the tournament type.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments
{
    /// <summary>
    /// Filter of the tournament settings list.
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.0")]
    internal class BLTournamentsFilter : BLBaseTournamentSettingReportFilter
    {
        protected BLTournamentsFilter(IServer server)
            : base(server)
        {
        }

        protected BLTournamentsFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected BLTournamentsFilter()
        {
        }

        /// <summary>
        /// This is the only difference from the sit'n'go filter, which returns SitAndGo here.
        /// </summary>
        protected override TourneyTypes TourneyType => TourneyTypes.Regular;
    }
}
