/*
 * The serializable, paged filter of the poker sit'n'go history. All its fields come from the base
 * filter, and this class sets the order of the filter fields.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Sit_n_GoHistory
{
    /// <summary>
    /// Filter of the poker sit'n'go history.
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.0")]
    internal class BLSitNGoHistoryFilter : BLBaseSitNGoHistoryFilter
    {
        protected BLSitNGoHistoryFilter(IServer server)
            : base(server)
        {
        }

        /// <summary>
        /// The deserialization constructor that [Serializable] types with a SerializationInfo
        /// constructor need. All the work is left to the base class.
        /// </summary>
        protected BLSitNGoHistoryFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected BLSitNGoHistoryFilter()
        {
        }

        /// <summary>
        /// Filter fields in display order, given as strings that must match property names.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] { "StartDateRange", "FinishDateRange", "TournamentId", "SitNGoSettingId", "Caption", "Statuses" };
        }
    }
}
