using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.RakeStructure
{
    /// <summary>
    /// The poker rake structures that a table group can use, by id and name.
    /// </summary>
    internal class RakeStructureRepository : BaseRepository
    {
        public RakeStructureRepository(IServer server) : base(server)
        {
        }

        /// <summary>
        /// All the rake structures (the arguments name no ids); a failed call gives an empty list.
        /// </summary>
        public async Task<ListCallResult<BLEntityItem>> GetRakeStructureItems()
        {
            DictionaryServiceResult<BLEntityItem> result = await DictionarySimplifiedServiceCall.AsyncCallTask<BLEntityItem>(
                DictionaryServiceMethodIdCM.GET_RAKE_STRUCTURE_ITEMS, server, new TEntityItemArgs());
            return result.IsLoaded ? new ListCallResult<BLEntityItem>(result.Objects) : ListCallResult<BLEntityItem>.EmptyList;
        }
    }
}
