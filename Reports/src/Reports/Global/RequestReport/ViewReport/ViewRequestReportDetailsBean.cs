/*
 * Carries the requested report and the server's report types and column configs from the action to
 * the details presenter; plain settable properties with no logic.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;

/// <summary>
/// What the details window of a report request shows.
/// </summary>
internal class ViewRequestReportDetailsBean
{
    public BLRequestedReport RequestedReport { get; set; }

    public BLRequestedReportTypes RequestedReportTypes { get; set; }

    /// <summary>
    /// Column configs for the active players and top players reports, filled from session data.
    /// </summary>
    public IReadOnlyList<BLIdentifiableValuesGroup> ActivePlayersListColumnsConfig { get; set; }

    public IReadOnlyList<BLIdentifiableValuesGroup> TopPlayersColumnsConfig { get; set; }
}
