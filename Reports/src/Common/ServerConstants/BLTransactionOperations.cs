using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the transaction operations that move money in and out: deposit and withdrawal.
    /// </summary>
    public class BLTransactionOperations
    {
        public BLTransactionOperations(TTransactionOperations operations)
        {
            Deposit = new BLBaseGUID(0, operations.deposit);
            Withdrawal = new BLBaseGUID(0, operations.withdrawal);
        }

        public BLBaseGUID Deposit { get; }
        public BLBaseGUID Withdrawal { get; }
    }
}
