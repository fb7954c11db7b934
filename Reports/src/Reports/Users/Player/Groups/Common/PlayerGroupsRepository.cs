/*
 * Wraps the dictionary service call that lists the server's player group names; each call to
 * GetPlayerGroupNames starts a new request and returns its task.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common
{
    /// <summary>
    /// Reads the server's player groups for editors that offer them.
    /// </summary>
    internal class PlayerGroupsRepository
    {
        private readonly IServer server;

        public PlayerGroupsRepository(IServer server)
        {
            this.server = server;
        }

        public Task<DictionaryServiceResult<BLPlayerGroupName>> GetPlayerGroupNames()
        {
            return DictionarySimplifiedServiceCall.AsyncCallTask<BLPlayerGroupName>(DictionaryServiceMethodIdCM.LIST_PLAYER_GROUPS_NAMES, server);
        }
    }
}
