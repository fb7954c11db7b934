/*
 * Rummy payout table repository whose create and update calls send the whole payout table to the
 * server through SimplifiedServiceCall, each under its own rummy method id. Both return a task of
 * AsyncCallEventArgs and name BLPayoutTablesListItem as the result type, so the response is typed
 * as a list item rather than as a BLBasePayoutTable.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using DictionaryService = Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.PayoutTables
{
    class RummyPayoutTableRepository : BasePayoutTableRepository
    {
        public RummyPayoutTableRepository(IServer server)
            : base(server)
        {
        }

        public override Task<AsyncCallEventArgs> GetPayoutTableByIds(ICollection<BLBaseGUID> payoutTableIds)
        {
            throw new NotImplementedException();
        }

        public override Task<DictionaryService.DictionaryServiceResult<BLPayoutStructureItem>> GetPayoutTableItemsByTypes(ICollection<BLBaseGUID> payoutTableTypes)
        {
            throw new NotImplementedException();
        }

        public override Task<DictionaryService.DictionaryServiceResult<BLPayoutStructureItem>> GetPayoutTableItemsByIds(ICollection<BLBaseGUID> payoutTableIds)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The table is wrapped in a one-element object array, which serves as the argument list of
        /// the call. The server field comes from BasePayoutTableRepository, and the caller awaits
        /// the returned task.
        /// </summary>
        public override Task<AsyncCallEventArgs> CreatePayoutTable(BLBasePayoutTable payoutTable)
        {
           return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.CREATE_RUMMY_PAYOUTS_STRUCTURE, server, new object[] { payoutTable }, typeof(BLPayoutTablesListItem));
        }

        /// <summary>
        /// Has the same shape as CreatePayoutTable; only the method id differs. If the argument
        /// list or result type changes for one of them, the other has to be checked as well.
        /// </summary>
        public override Task<AsyncCallEventArgs> UpdatePayoutTable(BLBasePayoutTable payoutTable)
        {
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.UPDATE_RUMMY_PAYOUTS_STRUCTURE, server, new object[] { payoutTable }, typeof(BLPayoutTablesListItem));
        }
    }
}
