/*
 * Registers the comp points settings as a single card: IsShowAsCard is set, the BLEmptyFilter
 * filter is hidden, and GET_COMP_POINTS_SETTINGS loads BLCompPointsSettings.
 * EditCompPointsSettingsAction is both the only action and the default one.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Settings;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier;

/// <summary>
/// Describes the comp points settings as a card, edited from here.
/// </summary>
public class CompPointsSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Settings";

    public override MethodId LoadingMethodId => MethodIdCM.GET_COMP_POINTS_SETTINGS;

    public override Type TargetObjectType => typeof(BLCompPointsSettings);

    public override Type FilterReportType => typeof(BLEmptyFilter);

    public override PermissionsInfo PermissionsInfo => new("Comp points settings (Server Explorer)");

    /// <summary>
    /// Paired with BLEmptyFilter, so no filter is offered for this report.
    /// </summary>
    public override bool VisibleFilter => false;

    public override bool IsShowAsCard => true;

    public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
    {
        new EditCompPointsSettingsAction()
    };

    /// <summary>
    /// Refers to the same type as the sole ActionTree entry.
    /// </summary>
    public override Type DefaultActionType => typeof(EditCompPointsSettingsAction);
}
