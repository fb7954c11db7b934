/*
 * Registers the promotional codes list: GET_PROMOTIONAL_CODES loads BLPromoCodeListItem rows under
 * BLPromoCodeFilter. OpenPromotionalCodeAction is the default action and is built with its own
 * view and edit permission keys, followed by the activate and deactivate actions.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier;

/// <summary>
/// Describes the promotional codes, opened, activated and deactivated from here.
/// </summary>
public class PromotionalCodesDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Promotional codes";

    public override MethodId LoadingMethodId => MethodIdCM.GET_PROMOTIONAL_CODES;

    public override Type TargetObjectType => typeof(BLPromoCodeListItem);

    public override Type FilterReportType => typeof(BLPromoCodeFilter);

    public override PermissionsInfo PermissionsInfo => new("Promotional codes (Server Explorer)");

    /// <summary>
    /// OpenPromotionalCodeAction receives two permission key strings, the view key first and the
    /// edit key second, both in the same "(Server Explorer)" form as the report's own key.
    /// </summary>
    public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
    {
        new OpenPromotionalCodeAction("View promotional code (Server Explorer)", "Edit promotional code (Server Explorer)"),
        new ActivatePromotionalCodeAction(),
        new DeactivatePromotionalCodeAction()
    };

    public override Type DefaultActionType => typeof(OpenPromotionalCodeAction);
}
