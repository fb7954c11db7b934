/*
 * Wraps the server calls that read and write quick seat categories and block state, each made
 * through SimplifiedServiceCall with a method id and a result type. Reading converts the transport
 * reply into a QuickSeatCategory, and saving converts the category to transport form first. The
 * status and delete calls return the raw call arguments for the caller to inspect. The category
 * calls reduce them to a CallResult or a bool.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Report;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats
{
    internal class QuickSeatRepository : BaseRepository
    {
        public QuickSeatRepository(IServer server) : base(server)
        {
        }

        public async Task<CallResult<QuickSeatCategory>> GetQuickSeatCategory(BLBaseGUID categoryId)
        {
            var eventArgs = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_QUICK_SEAT_CATEGORY_BLOCKS, server,
                new object[] { categoryId }, typeof(QuickSeatCategoryTransportConverter));
            // Only the first converted object is used, and an unloaded reply becomes CallResult
            // Empty instead of an exception.
            return eventArgs.IsLoaded ? new CallResult<QuickSeatCategory>(eventArgs.Objects.Cast<QuickSeatCategoryTransportConverter>().First().QuickSeatCategory) : CallResult<QuickSeatCategory>.Empty;
        }

        public async Task<bool> SetQuickSeatCategory(QuickSeatCategory category)
        {
            // The category is converted for the server through
            // QuickSeatCategoryTransportConverter, and success is judged by the loaded flag alone.
            var eventArgs = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_QUICK_SEAT_CATEGORY_BLOCKS, server,
                new object[] { QuickSeatCategoryTransportConverter.ConvertToTransport(category, server) }, typeof(QuickSeatBlockReport));
            return eventArgs.IsLoaded;
        }

        public Task<AsyncCallEventArgs> SetQuickSeatBlocksStatus(IReadOnlyList<BLBaseGUID> blockIds,
            QuickSeatBlockStatus status)
        {
            // A new converter is built from the status constants on each call, and it turns the
            // status enum into the id the server expects.
            var quickSeatBlockStatusEnumConverter = new QuickSeatBlockStatusEnumConverter(Constants.QuickSeatBlockStatuses);
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_QUICK_SEAT_BLOCK_STATUS, server, new object[] { TLConverter.PrepareGuidArray(blockIds), quickSeatBlockStatusEnumConverter.CreateId(status) }, typeof(QuickSeatBlockReport));
        }

        public Task<AsyncCallEventArgs> DeleteQuickSeatBlock(BLBaseGUID blockId)
        {
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.DELETE_QUICK_SEAT_BLOCKS, server, new object[] { TLConverter.PrepareGUIDArray(blockId) }, typeof(QuickSeatBlockReport));
        }
    }
}
