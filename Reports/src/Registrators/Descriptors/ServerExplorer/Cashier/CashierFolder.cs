/*
 * Builds the Cashier report tree by handing a folder name and descriptor instances to the
 * ReportFolder base constructor. A nested ReportFolder named "Settings" holds the configuration
 * reports, and it in turn contains a CompPointsFolder. The tree is fixed when the object is
 * constructed, and no other state is kept here.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier;

/// <summary>
/// Top-level "Cashier" folder: the history reports first, then the "Settings" subfolder; it lists
/// the reports of this folder that are in the build.
/// </summary>
public class CashierFolder : ReportFolder
{
    /// <summary>
    /// Report descriptors and folders go into the same argument list, so the base parameter accepts
    /// both kinds, and the tree can nest to any depth. Each CashierFolder builds its own fresh
    /// descriptor instances, so two folders share none of them.
    /// </summary>
    public CashierFolder()
        : base("Cashier",
            new TransactionDescriptor(),
            new DepositDescriptor(),
            new CashoutDescriptor(),
            new PaymentMeansDescriptor(),
            new PrepaidCardsDescriptor(),
            new CurrencyExchangeDescriptor(),
            new GameBonusDescriptor(),
            new GameBonusExchangeDescriptor(),
            new TournamentMoneyAdjustmentsDescriptor(),
            new ExportWithdrawalsDescriptor(),
            new EcopaysWithdrawalsExportDescriptor(),
            new DataImportBatchDescriptor(),
            new TransfersToAgentDescriptor(),
            new TransfersToPlayerDescriptor(),
            new PlayerToPlayerTransferDescriptor(),
            new PlayerRevenuePaymentDescriptor(),
            new SimulatorStrategyAdjustmentsDescriptor(),
            new ChargebacksDescriptor(),
            new JackpotAdjustmentsDescriptor(),
            new CashAdjustmentsDescriptor(),
            new BonusMoneyAdjustmentsDescriptor(),
            new FraudPlayersDescriptor(),
            new ReportFolder("Settings",
                new CurrencyExchangeRateDescriptor(),
                new DepositLimitsDescriptor(),
                new PaymentSystemSettingsDescriptor(),
                new TransactionFeeFromPlayersDescriptor(),
                new TransferLimitsDescriptor(),
                new WalletExchangeSettingsDescriptor(),
                new PeriodicCountersDescriptor(),
                new PromotionalCodesDescriptor(),
                new CompPointsFolder()))
    {
    }
}
