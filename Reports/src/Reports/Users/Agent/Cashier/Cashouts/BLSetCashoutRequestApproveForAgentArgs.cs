/*
 * Holds the arguments for approving a cashout request for an agent and turns them into a
 * transport. The payment means and deposits are prepared the same way as for a compulsory cashout.
 * The request is nested through its own CreateTransport, which per BLNewAgentCashoutRequest
 * carries only the user Guid and pending amount. A rolled-back amount and two comments, one
 * internal and one for the user, complete the arguments.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts
{
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.TransportLayer;

    using System.Collections.Generic;

    internal class BLSetCashoutRequestApproveForAgentArgs : ITransportable<TSetCashoutRequestApproveForAgentArgs>
    {
        private readonly string comment;
        private readonly ICollection<BLPlayerCashoutMean> means;
        private readonly ICollection<BLDepositForCashout> deposits;
        /// <summary>
        /// CreateTransport calls the request's CreateTransport with no null check, so this argument
        /// must be set.
        /// </summary>
        private readonly BLNewAgentCashoutRequest request;
        private readonly Money rolledBack;
        private readonly string commentToUser;

        public BLSetCashoutRequestApproveForAgentArgs(string comment, ICollection<BLPlayerCashoutMean> means, ICollection<BLDepositForCashout> deposits, BLNewAgentCashoutRequest request, Money rolledBack, string commentToUser)
        {
            this.comment = comment;
            this.means = means;
            this.deposits = deposits;
            this.request = request;
            this.rolledBack = rolledBack;
            this.commentToUser = commentToUser;
        }

        /// <summary>
        /// Each call rebuilds the nested request transport and the means and deposit arrays from
        /// the current state of the stored objects.
        /// </summary>
        public TSetCashoutRequestApproveForAgentArgs CreateTransport()
        {
            return new TSetCashoutRequestApproveForAgentArgs
            {
                comment = TLConverter.PrepareString(this.comment),
                means = TLConverter.PrepareBizObjectListToTransportArray<TCashoutMean, BLPlayerCashoutMean>(this.means),
                deposits = TLConverter.PrepareBizObjectListToTransportArray<TDepositForCashout, BLDepositForCashout>(this.deposits),
                request = this.request.CreateTransport(),
                rolledBack = TLConverter.PrepareMoney(this.rolledBack),
                commentToUser = TLConverter.PrepareString(this.commentToUser)
            };
        }
    }
}
