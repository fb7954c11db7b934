/*
 * Asks the server for the tag names already in use, through one asynchronous call.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags
{
    internal class UsedTagsRepository : BaseRepository
    {
        public UsedTagsRepository(IServer server) : base(server)
        {
        }

        public async Task<ListCallResult<string>> LoadUsedTags()
        {
            AsyncCallEventArgs args = await SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.GET_USED_TAGS, server, typeof(BLStrings));

            // When the call succeeds, at least one BLStrings object is expected, and only the
            // first one is read. Otherwise the shared EmptyList is returned.
            return args.IsLoaded
                ? new ListCallResult<string>(
                    args.Objects.Cast<BLStrings>().First().Strings)
                : ListCallResult<string>.EmptyList;
        }
    }
}
