/*
 * The server's wallet settings are loaded by the wallet exchange settings method as
 * BLWalletSettings and shown as a card laid out by LayoutReportGridContext.
 * EditWalletSettingsAction edits them and is also the default action.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.WalletExchangeSettings;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier;

public class WalletExchangeSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Wallet settings";

    public override bool IsShowAsCard => true;

    /// <summary>
    /// Set to true, so changed objects reload the whole card; the filter stays hidden since
    /// BLEmptyFilter has nothing to set.
    /// </summary>
    public override bool FullReloadByChangedObjects => true;

    public override MethodId LoadingMethodId => MethodIdCM.GET_WALLET_EXCHANGE_SETTINGS;

    public override bool VisibleFilter => false;

    public override Type TargetObjectType => typeof(BLWalletSettings);

    public override Type FilterReportType => typeof(BLEmptyFilter);

    /// <summary>
    /// Unlike the other Cashier descriptors here, this permission name has no Server Explorer
    /// suffix.
    /// </summary>
    public override PermissionsInfo PermissionsInfo => new("Wallet settings");

    /// <summary>
    /// The help page is the cashier wallet settings page of the web docs.
    /// </summary>
    public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_CASHIER_WALLET_SETTINGS_START;

    public override Type ReportContexType => typeof(LayoutReportGridContext);

    public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[] { new EditWalletSettingsAction() };

    public override Type DefaultActionType => typeof(EditWalletSettingsAction);
}
