/*
 * Registers the Chargebacks entry: GET_CHARGEBACKS loads BLChargeBack rows under
 * BLChargebackFilter and the "Chargebacks (Server Explorer)" permission.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.ChargeBacks;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier;

/// <summary>
/// Describes the players' and agents' chargebacks, whose payment means open from a row.
/// </summary>
public class ChargebacksDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Chargebacks";

    public override MethodId LoadingMethodId => MethodIdCM.GET_CHARGEBACKS;

    public override Type TargetObjectType => typeof(BLChargeBack);

    public override Type FilterReportType => typeof(BLChargebackFilter);

    public override PermissionsInfo PermissionsInfo => new("Chargebacks (Server Explorer)");

    /// <summary>
    /// The single action is ViewPaymentMeansForChargeBackAction, not the ViewPaymentMeansAction
    /// that the cashouts report uses. No DefaultActionType is set here, so the base class value
    /// applies.
    /// </summary>
    public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
    {
        new ViewPaymentMeansForChargeBackAction()
    };
}
