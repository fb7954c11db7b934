/*
 * The server's transaction fees taken from players are loaded by the transaction-fees method into
 * BLTransactionFeeFromPlayers rows under their own filter, and EditFeesAction edits them. The
 * using aliases tie these three names to the TransactionFeesFromPlayers namespace, so a type of
 * the same name in any other imported namespace cannot make them ambiguous.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using EditFeesAction = Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers.EditFeesAction;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using BLTransactionFeeFromPlayers = Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers.BLTransactionFeeFromPlayers;
using BLTransactionFeeFromPlayersFilter = Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers.BLTransactionFeeFromPlayersFilter;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier;

public class TransactionFeeFromPlayersDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Transaction fees from players";

    public override MethodId LoadingMethodId => MethodIdCM.GET_TRANSACTION_FEES;

    public override Type TargetObjectType => typeof(BLTransactionFeeFromPlayers);

    public override Type FilterReportType => typeof(BLTransactionFeeFromPlayersFilter);

    /// <summary>
    /// The permission name carries the Server Explorer suffix, as this descriptor sits among the
    /// Server Explorer's Cashier descriptors.
    /// </summary>
    public override PermissionsInfo PermissionsInfo => new("Transaction fees from players (Server Explorer)");

    public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
    {
        new EditFeesAction()
    };

    /// <summary>
    /// The default action is the edit action that the tree offers, and through the alias it is the
    /// TransactionFeesFromPlayers one.
    /// </summary>
    public override Type DefaultActionType => typeof(EditFeesAction);
}
