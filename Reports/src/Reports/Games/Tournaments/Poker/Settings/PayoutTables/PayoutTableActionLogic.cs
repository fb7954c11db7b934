using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.PayoutTables
{
    /// <summary>
    /// Creates and edits the payout tables of one game family through its repository.
    /// </summary>
    internal abstract class PayoutTableActionLogic
    {
        protected readonly IServer server;

        protected PayoutTableActionLogic(IServer server)
        {
            this.server = server;
        }

        protected abstract BasePayoutTableRepository GetPayoutTableService();

        /// <summary>
        /// Starts a new table of one of the given structure types.
        /// </summary>
        public abstract void Create(ICollection<BLBaseGUID> types);

        /// <summary>
        /// Loads the table and the tables of its structure type from the server; a failed load
        /// is reported.
        /// </summary>
        public virtual async void Edit(BLBaseGUID structureTypeId, BLBaseGUID payoutTableId)
        {
            try
            {
                BasePayoutTableRepository repository = GetPayoutTableService();
                await repository.GetPayoutTableByIds(new[] { payoutTableId });
                await repository.GetPayoutTableItemsByTypes(new[] { structureTypeId });
            }
            catch (System.Exception error)
            {
                MessageHelper.ProcessError(error);
            }
        }
    }
}
