/*
 * Shows the shared tournament history filter's setting id under a sit'n'go label, so the sit'n'go
 * history reports filter by that setting. The three constructors only pass through to the base:
 * one binds a server, one restores a serialized filter and one creates a bare instance.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo
{
    /// <summary>
    /// Filter of the sit'n'go history reports: the shared history filter, the setting named as a
    /// sit'n'go setting.
    /// </summary>
    [Serializable]
    [ClassVersion("1.0")]
    internal abstract class BLBaseSitNGoHistoryFilter : BLBaseTournamentHistoryFilter
    {
        protected BLBaseSitNGoHistoryFilter(IServer server)
            : base(server)
        {
        }

        protected BLBaseSitNGoHistoryFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected BLBaseSitNGoHistoryFilter()
        {
        }

        [FilterCategory]
        [DisplayText("Sit'n'go setting ID")]
        public string SitNGoSettingId
        {
            // Reads and writes the base's SettingIdString directly, so this filter holds no second
            // copy that could drift; an empty or null id is handled exactly as the base handles
            // it.
            get { return SettingIdString; }
            set { SettingIdString = value; }
        }
    }
}
