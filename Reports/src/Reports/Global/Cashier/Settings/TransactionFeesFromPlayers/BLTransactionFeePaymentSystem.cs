using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers
{
    /// <summary>
    /// A payment system with the currencies and operation types that its fees may be set for.
    /// </summary>
    internal class BLTransactionFeePaymentSystem
    {
        public BLTransactionFeePaymentSystem(TTransactionFeePaymentSystem transport)
        {
            Id = transport.guid.GetBaseGUID();
            Currencies = transport.currencies.GetGUIDsList();
            OperationTypes = transport.operationTypes.GetGUIDsList();
        }

        public BLBaseGUID Id { get; }

        public BLGUIDList Currencies { get; }

        public BLGUIDList OperationTypes { get; }
    }
}
