using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    /// <summary>
    /// A server that the administrator is logged in to: its address, its session, and the calls
    /// made in that session.
    /// </summary>
    public interface IServer
    {
        /// <summary>
        /// Name under which the server is listed in the Server Explorer.
        /// </summary>
        string ServerName { get; }

        string Url { get; }

        /// <summary>
        /// Id of the administrator's session, which the server's web pages take as adminsessionId.
        /// </summary>
        string SessionGUID { get; }

        /// <summary>
        /// Throws when the session has ended, so that nothing is sent under a dead session.
        /// </summary>
        void SessionCheck();

        /// <summary>
        /// Id sent by this server, bound to it.
        /// </summary>
        BLGUID GetGUID(TGuid guid);

        /// <summary>
        /// Calls a method of the server in this session; the transport objects of the answer are
        /// turned into business objects.
        /// </summary>
        Task<AsyncCallEventArgs> CallAsync(MethodId methodId, object[] args, params System.Type[] resultTypes);
    }
}
