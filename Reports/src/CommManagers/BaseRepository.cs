using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.CommManagers
{
    /// <summary>
    /// Base of the classes that make the server calls of one area for one server.
    /// </summary>
    public abstract class BaseRepository
    {
        protected readonly IServer server;

        protected BaseRepository(IServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// The server's code tables, from the session data of the server.
        /// </summary>
        protected BLConstants Constants => SessionDataCache.Instance[server].Constants;
    }
}
