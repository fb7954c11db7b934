/*
 * Declares the asynchronous server operations one game family implements for payout tables:
 * loading tables by id, loading their structure items by table type or by table id, and creating
 * or updating a table. Table loads and writes return the raw call result, while item loads return
 * a dictionary service result of payout structure items. Subclasses reach the server through the
 * IServer passed to BaseRepository.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using DictionaryService = Com.Torsatra.ServiceManager.CommManagers.DictionaryService;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable
{
    /// <summary>
    /// The server calls on the payout tables of one game family.
    /// </summary>
    internal abstract class BasePayoutTableRepository : BaseRepository
    {
        protected BasePayoutTableRepository(IServer server)
            : base(server)
        {
        }

        public abstract Task<AsyncCallEventArgs> GetPayoutTableByIds(ICollection<BLBaseGUID> payoutTableIds);

        public abstract Task<DictionaryService.DictionaryServiceResult<BLPayoutStructureItem>> GetPayoutTableItemsByTypes(ICollection<BLBaseGUID> payoutTableTypes);

        public abstract Task<DictionaryService.DictionaryServiceResult<BLPayoutStructureItem>> GetPayoutTableItemsByIds(ICollection<BLBaseGUID> payoutTableIds);

        public abstract Task<AsyncCallEventArgs> CreatePayoutTable(BLBasePayoutTable payoutTable);

        public abstract Task<AsyncCallEventArgs> UpdatePayoutTable(BLBasePayoutTable payoutTable);
    }
}
