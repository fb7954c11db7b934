/*
 * Declares the slot timeouts settings report: BLSlotTimeoutsSettings rows loaded through
 * GET_SLOT_TIMEOUTS_SETTINGS_LIST, with no row actions of its own and no user filter.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.SlotTimeouts;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.CasinoGames;

/// <summary>
/// Describes the game machines' timeouts settings of each availability type, with no filter.
/// </summary>
public class SlotTimeoutsSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Slot timeouts settings";

    /// <summary>
    /// The filter is hidden while FilterReportType below is BLEmptyFilter; the two go together, so
    /// giving the report a real filter means turning this back on.
    /// </summary>
    public override bool VisibleFilter => false;

    public override MethodId LoadingMethodId => MethodIdCM.GET_SLOT_TIMEOUTS_SETTINGS_LIST;

    public override Type TargetObjectType => typeof(BLSlotTimeoutsSettings);

    public override Type FilterReportType => typeof(BLEmptyFilter);

    public override PermissionsInfo PermissionsInfo => new("Slot timeouts settings (Server Explorer)");
}
