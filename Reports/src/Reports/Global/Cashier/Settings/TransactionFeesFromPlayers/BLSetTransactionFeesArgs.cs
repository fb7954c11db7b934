/*
 * Packs the arguments of a fee-saving call: payment system, operation, fee bands, an optional user
 * and a flag to delete all users' personal fees. ConverToTransport turns them into
 * TSetTransactionFeesArgs. It stamps every band with the same payment system, operation and user.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers
{
    /// <summary>
    /// The fee bands to store for a payment system and operation; a null user stores the shared
    /// defaults.
    /// </summary>
    internal class BLSetTransactionFeesArgs : BLBaseLogicTransportable<TSetTransactionFeesArgs>
    {
        private readonly BLBaseGUID operationTypeId;
        private readonly BLBaseGUID paymentSystemId;
        private readonly IReadOnlyList<BLTransactionFeeSettings> fees;
        private readonly BLUser user;
        private readonly bool deleteAllUsersFees;

        public BLSetTransactionFeesArgs(BLBaseGUID operationTypeId, BLBaseGUID paymentSystemId,
            IReadOnlyList<BLTransactionFeeSettings> fees, BLUser user, bool deleteAllUsersFees)
        {
            this.operationTypeId = operationTypeId;
            this.paymentSystemId = paymentSystemId;
            this.fees = fees;
            this.user = user;
            this.deleteAllUsersFees = deleteAllUsersFees;
        }

        protected override TSetTransactionFeesArgs ConverToTransport()
        {
            // The user transport is made once, and the same instance goes into every band and into
            // the args. A null user leaves user null in all of them.
            TUser transportUser = user?.CreateTransport();
            // Each band is converted through its own CreateTransport. The transport array keeps
            // the order of the list passed in.
            return new TSetTransactionFeesArgs
            {
                operationType = operationTypeId.PrepareGuid(),
                paymentSystem = paymentSystemId.PrepareGuid(),
                fees = fees.Select(fee => fee.CreateTransport(paymentSystemId, operationTypeId, transportUser)).ToArray(),
                user = transportUser,
                deleteAllUsersFees = deleteAllUsersFees
            };
        }
    }
}
