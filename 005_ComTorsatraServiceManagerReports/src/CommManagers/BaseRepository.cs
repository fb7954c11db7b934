using Com.Torsatra.ServiceManager.BizLogic;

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
    }
}
