/*
 * Fetches the player level names from the server as a task; the result arrives in the event
 * arguments, typed as BLPlayerLevelNames by the call.
 */
using System.Threading.Tasks;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common
{
	internal class PlayerLevelRepository : BaseRepository
	{
		public PlayerLevelRepository(IServer? server)
			: base(server)
		{
		}

		public Task<AsyncCallEventArgs> GetPlayerLevelNames()
		{
			return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_PLAYER_LEVELS_NAMES, server, typeof(BLPlayerLevelNames));
		}
	}
}
