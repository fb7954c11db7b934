/*
 * Registers the comp points exchange rates list: LIST_COMP_POINTS_EXCHANGE_RATES loads
 * BLCompPointsExchangeRate rows, and no actions are declared.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier;

/// <summary>
/// Describes the comp points exchanges allowed in each currency and face, with no filter.
/// </summary>
public class CompPointsExchangeRatesDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Exchange rates";

    public override MethodId LoadingMethodId => MethodIdCM.LIST_COMP_POINTS_EXCHANGE_RATES;

    public override Type TargetObjectType => typeof(BLCompPointsExchangeRate);

    /// <summary>
    /// BLEmptyFilter is paired with VisibleFilter set to false below, so a filter type is still
    /// supplied while the user is shown nothing to set.
    /// </summary>
    public override Type FilterReportType => typeof(BLEmptyFilter);

    public override PermissionsInfo PermissionsInfo => new("Comp points exchange rates (Server Explorer)");

    public override bool VisibleFilter => false;
}
