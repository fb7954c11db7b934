/*
 * Builds the argument object for each of two fee service calls against one server and returns the
 * pending call as a task, so the caller can await the reply converted to the given business type.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers
{
    /// <summary>
    /// The fee calls of one server; a null user means the shared defaults.
    /// </summary>
    internal class TransactionFeesFromPlayersRepository
    {
        /// <summary>
        /// Every call goes to this server; it is set once, by the constructor.
        /// </summary>
        private readonly IServer server;

        public TransactionFeesFromPlayersRepository(IServer server)
        {
            this.server = server;
        }

        public Task<AsyncCallEventArgs> GetTransactionFeesForEdit(BLUser user, BLBaseGUID paymentSystemId, BLBaseGUID operationTypeId)
        {
            // A null user gives a null transport user, which the class summary treats as the
            // shared defaults; both ids are converted with PrepareGuid.
            var args = new TGetTransactionFeesForEditArgs
            {
                user = user?.CreateTransport(),
                paymentSystem = paymentSystemId.PrepareGuid(),
                operationType = operationTypeId.PrepareGuid()
            };
            // The reply objects are converted to BLTransactionFees and read from the awaited
            // AsyncCallEventArgs.
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_TRANSACTION_FEES_FOR_EDIT, server, new object[] { args }, typeof(BLTransactionFees));
        }

        public Task<AsyncCallEventArgs> ResetUsersTransactionFees(BLUser user, BLBaseGUID paymentSystemId, BLBaseGUID operationTypeId)
        {
            var args = new TResetUserTransactionFeesArgs
            {
                user = user?.CreateTransport(),
                paymentSystem = paymentSystemId.PrepareGuid(),
                operationType = operationTypeId.PrepareGuid()
            };
            // Unlike the edit read, this reply is converted to BLTransactionFeeFromPlayers.
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.RESET_USERS_TRANSACTION_FEES, server, new object[] { args }, typeof(BLTransactionFeeFromPlayers));
        }
    }
}
