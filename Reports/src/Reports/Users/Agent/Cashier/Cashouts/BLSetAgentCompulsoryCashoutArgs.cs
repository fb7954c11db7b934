/*
 * Holds the arguments for a compulsory cashout set on an agent and turns them into a transport.
 * The amount, both comments and the agent id are prepared field by field. The payment means and
 * deposits are turned into arrays of TCashoutMean and TDepositForCashout, the same transport types
 * their own ConverToTransport methods build.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts
{
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.TransportLayer;

    using System.Collections.Generic;

    internal class BLSetAgentCompulsoryCashoutArgs : ITransportable<TSetAgentCompulsoryCashoutArgs>
    {
        private readonly Money amount;
        private readonly string comment;
        /// <summary>
        /// The collections are stored by reference, not copied, so changes the caller makes before
        /// CreateTransport appear in the transport.
        /// </summary>
        private readonly ICollection<BLPlayerCashoutMean> means;
        private readonly ICollection<BLDepositForCashout> deposits;
        private readonly BLBaseGUID agentId;
        private readonly string commentToUser;

        public BLSetAgentCompulsoryCashoutArgs(Money amount, string comment, ICollection<BLPlayerCashoutMean> means, ICollection<BLDepositForCashout> deposits, BLBaseGUID agentId, string commentToUser)
        {
            this.amount = amount;
            this.comment = comment;
            this.means = means;
            this.deposits = deposits;
            this.agentId = agentId;
            this.commentToUser = commentToUser;
        }

        /// <summary>
        /// Nothing is converted until this is called, and each call builds a new transport from the
        /// current field values.
        /// </summary>
        public TSetAgentCompulsoryCashoutArgs CreateTransport()
        {
            return new TSetAgentCompulsoryCashoutArgs
            {
                amount = TLConverter.PrepareMoney(this.amount),
                comment = TLConverter.PrepareString(this.comment),
                means = TLConverter.PrepareBizObjectListToTransportArray<TCashoutMean, BLPlayerCashoutMean>(this.means),
                deposits = TLConverter.PrepareBizObjectListToTransportArray<TDepositForCashout, BLDepositForCashout>(this.deposits),
                agentId = TLConverter.PrepareGuid(this.agentId),
                commentToUser = TLConverter.PrepareString(this.commentToUser)
            };
        }
    }
}
