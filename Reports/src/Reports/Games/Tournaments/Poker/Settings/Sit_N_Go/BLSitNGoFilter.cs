/*
 * Paged, serializable filter for the sit'n'go settings list. All behaviour comes from the shared
 * base filter; this class only fixes the tournament type to sit-and-go.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go
{
    /// <summary>
    /// Filter of the sit'n'go settings list.
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.0")]
    internal class BLSitNGoFilter : BLBaseTournamentSettingReportFilter
    {
        protected BLSitNGoFilter(IServer server)
            : base(server)
        {
        }

        /// <summary>
        /// Deserialization constructor, which the Serializable attribute requires; it restores all
        /// state through the base.
        /// </summary>
        protected BLSitNGoFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected BLSitNGoFilter()
        {
        }

        protected override TourneyTypes TourneyType => TourneyTypes.SitAndGo;
    }
}
