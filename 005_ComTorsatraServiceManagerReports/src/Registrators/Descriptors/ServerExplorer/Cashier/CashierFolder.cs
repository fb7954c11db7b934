using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.TransferLimits;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToAgents;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToPlayers;
using BLTransfersToPlayer = Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToPlayers.BLTransfersToPlayer;
using BLTransfersToPlayerFilter = Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToPlayers.BLTransfersToPlayerFilter;
using EditFeesAction = Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers.EditFeesAction;
using EditCommonTransfersLimitAction = Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.TransferLimits.EditCommonTransfersLimitAction;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.WalletExchangeSettings;
using BLTransactionFeeFromPlayers = Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers.BLTransactionFeeFromPlayers;
using BLTransactionFeeFromPlayersFilter = Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers.BLTransactionFeeFromPlayersFilter;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier;

/// <summary>
/// Describes the read-only grid of transaction fees charged to players, edited through
/// EditFeesAction.
/// </summary>
public class TransactionFeeFromPlayersDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Transaction fees from players";

    public override MethodId LoadingMethodId => MethodIdCM.GET_TRANSACTION_FEES;

    public override Type TargetObjectType => typeof(BLTransactionFeeFromPlayers);

    public override Type FilterReportType => typeof(BLTransactionFeeFromPlayersFilter);

    public override PermissionsInfo PermissionsInfo => new("Transaction fees from players (Server Explorer)");

    /// <summary>
    /// ActionTree is an expression-bodied property, so each read builds fresh action instances.
    /// </summary>
    public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
    {
        new EditFeesAction()
    };

    /// <summary>
    /// The default action appears in ActionTree as well, so it is also on the action list.
    /// </summary>
    public override Type DefaultActionType => typeof(EditFeesAction);
}

/// <summary>
/// Describes the common P2P transfer limits as a single settings report with no filter.
/// </summary>
public class TransferLimitsDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "P2P transfers limits";

    /// <summary>
    /// After an edit the whole report is reloaded rather than only the changed objects.
    /// </summary>
    public override bool FullReloadByChangedObjects => true;

    public override MethodId LoadingMethodId => MethodIdCM.GET_COMMON_TRANSFER_LIMITS;

    /// <summary>
    /// The filter panel is hidden because FilterReportType is BLEmptyFilter and offers nothing to
    /// choose.
    /// </summary>
    public override bool VisibleFilter => false;

    public override Type TargetObjectType => typeof(BLTransferLimits);

    public override Type FilterReportType => typeof(BLEmptyFilter);

    public override PermissionsInfo PermissionsInfo => new("P2P transfers limits (Server Explorer)");

    public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
    {
        new EditCommonTransfersLimitAction()
    };

    public override Type DefaultActionType => typeof(EditCommonTransfersLimitAction);
}

/// <summary>
/// Describes a report of agent-to-agent transfers that is view-only, since it declares no action
/// tree and no default action.
/// </summary>
public class TransfersToAgentDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Transfers to agents";

    public override MethodId LoadingMethodId => MethodIdCM.GET_AGENT_TO_AGENT_TRANSFERS;

    public override Type TargetObjectType => typeof(BLTransfersToAgent);

    public override Type FilterReportType => typeof(BLTransfersToAgentFilter);

    /// <summary>
    /// The permission name differs from Title, so renaming either one leaves the other unchanged.
    /// </summary>
    public override PermissionsInfo PermissionsInfo => new("Transfers from agents to agents (Server Explorer)");
}

/// <summary>
/// Describes a report of agent-to-player transfers that is view-only, like the agent-to-agent
/// report.
/// </summary>
public class TransfersToPlayerDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Transfers to players";

    public override MethodId LoadingMethodId => MethodIdCM.GET_AGENT_TO_PLAYER_TRANSFERS;

    public override Type TargetObjectType => typeof(BLTransfersToPlayer);

    public override Type FilterReportType => typeof(BLTransfersToPlayerFilter);

    public override PermissionsInfo PermissionsInfo =>
        new PermissionsInfo("Transfers from agents to players (Server Explorer)");
}

/// <summary>
/// Describes the wallet settings, shown as a card with a layout grid context instead of a plain
/// list.
/// </summary>
public class WalletExchangeSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Wallet settings";

    public override bool IsShowAsCard => true;

    /// <summary>
    /// After an edit the whole report is reloaded, because the card holds a single settings object.
    /// </summary>
    public override bool FullReloadByChangedObjects => true;

    public override MethodId LoadingMethodId => MethodIdCM.GET_WALLET_EXCHANGE_SETTINGS;

    public override bool VisibleFilter => false;

    public override Type TargetObjectType => typeof(BLWalletSettings);

    public override Type FilterReportType => typeof(BLEmptyFilter);

    /// <summary>
    /// Unlike the other cashier reports, this permission name has no "(Server Explorer)" suffix.
    /// </summary>
    public override PermissionsInfo PermissionsInfo => new("Wallet settings");

    public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_CASHIER_WALLET_SETTINGS_START;

    /// <summary>
    /// The member name ReportContexType has to match the base class exactly, so it is kept as
    /// spelled.
    /// </summary>
    public override Type ReportContexType => typeof(LayoutReportGridContext);

    public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[] { new EditWalletSettingsAction() };

    public override Type DefaultActionType => typeof(EditWalletSettingsAction);
}

/// <summary>
/// Top-level "Cashier" folder: the history reports first, then the "Settings" subfolder.
/// </summary>
public class CashierFolder : ReportFolder
{
    public CashierFolder()
        : base("Cashier",
            new TransactionDescriptor(),
            new DepositDescriptor(),
            new PaymentMeansDescriptor(),
            new ExportWithdrawalsDescriptor(),
            new EcopaysWithdrawalsExportDescriptor(),
            new DataImportBatchDescriptor(),
            new CurrencyExchangeDescriptor(),
            new GameBonusDescriptor(),
            new GameBonusExchangeDescriptor(),
            new PlayerToPlayerTransferDescriptor(),
            new PlayerRevenuePaymentDescriptor(),
            new TransfersToAgentDescriptor(),
            new TransfersToPlayerDescriptor(),
            new TournamentMoneyAdjustmentsDescriptor(),
            new SimulatorStrategyAdjustmentsDescriptor(),
            new ReportFolder("Settings",
                new PaymentSystemSettingsDescriptor(),
                new CurrencyExchangeRateDescriptor(),
                new DepositLimitsDescriptor(),
                new TransactionFeeFromPlayersDescriptor(),
                new TransferLimitsDescriptor(),
                new WalletExchangeSettingsDescriptor()))
    {
    }
}
