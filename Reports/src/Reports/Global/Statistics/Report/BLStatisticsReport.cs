/*
 * Builds a row of the statistics list from the server's player statistics settings, resolving
 * metric, step and dimension ids through server dictionaries and reducing the status id to a text
 * and an IsActive flag. GetOrderProperties fixes the order of the shown properties, and the row's
 * caption is its name.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics.Report
{
    /// <summary>
    /// A row of the statistics list: a player statistic, what it measures and whether it is
    /// gathered.
    /// </summary>
    [ClassVersion("1.0")]
    public class BLStatisticsReport : BLReportBase
    {
        public BLStatisticsReport(TPlayerStatisticsSettings transport, IServer server)
            : base(transport, server)
        {
            Name = transport.name;
            Metric = TLConverter.GetTypesSelector("DYID_PLAYER_STATS_METRICS", server, transport.metrics);
            Step = TLConverter.GetTypesSelector("DYID_PLAYER_STATS_STEPS", server, transport.step);
            // A missing dimensions array yields an empty string; two dimensions give their
            // dictionary values joined as "A, B".
            Dimensions = string.Join(", ", (transport.dimensions ?? new TGuid[0])
                .Select(dimension => TLConverter.GetDictionaryValueByKey("DYID_PLAYER_STATS_DIMENSION", dimension, server)));
            BLBaseGUID status = transport.status?.GetBaseGUID();
            // IsActive holds only for the Active status constant; a null status counts as
            // inactive.
            IsActive = status != null && status.Equals(Constants.PlayerStatsSettingsStatus.Active);
            // The Active constant shows "Active", the Stoped constant "Stopped", and any other or
            // null status an empty string.
            Status = IsActive ? "Active" : status != null && status.Equals(Constants.PlayerStatsSettingsStatus.Stoped) ? "Stopped" : string.Empty;
        }

        [CommonCategory]
        [DisplayText("Name")]
        public string Name { get; }

        [CommonCategory]
        [DisplayText("Metric")]
        public TypesSelector Metric { get; }

        [CommonCategory]
        [DisplayText("Step")]
        public TypesSelector Step { get; }

        [CommonCategory]
        [DisplayText("Dimensions")]
        public string Dimensions { get; }

        [CommonCategory]
        [DisplayText("Status")]
        public string Status { get; }

        /// <summary>
        /// Has no DisplayText or category, unlike the shown properties above.
        /// </summary>
        public bool IsActive { get; }

        public override string GetCaption()
        {
            return Name;
        }

        public override string[] GetOrderProperties()
        {
            // nameof keeps these names in step with the properties if they are renamed.
            return new[] { nameof(Name), nameof(Metric), nameof(Step), nameof(Dimensions), nameof(Status) };
        }
    }
}
