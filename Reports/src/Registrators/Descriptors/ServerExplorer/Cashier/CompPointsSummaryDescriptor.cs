/*
 * Registers the comp points summary report: GET_COMP_POINTS_SUMMARY loads BLCompPointsSummary
 * rows, and no actions are declared.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Summary;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier;

/// <summary>
/// Describes the house's comp points of a reporting period.
/// </summary>
public class CompPointsSummaryDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Summary";

    public override MethodId LoadingMethodId => MethodIdCM.GET_COMP_POINTS_SUMMARY;

    public override Type TargetObjectType => typeof(BLCompPointsSummary);

    /// <summary>
    /// AccountingFilter comes from Common.Filters and is also the filter of the fraud players
    /// report, so a change to it affects both reports.
    /// </summary>
    public override Type FilterReportType => typeof(AccountingFilter);

    public override PermissionsInfo PermissionsInfo => new("Comp points summary (Server Explorer)");
}
