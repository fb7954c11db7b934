/*
 * Wraps a one-time authorization transport as a read-only business object. The constructor copies
 * the login, password and url once and exposes them through getters. The server is only handed to
 * the base class.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Authorization
{
    internal class BLOneTimeAuthorizationInfo : BLBase
    {
        public BLOneTimeAuthorizationInfo(TOneTimeAuthorizationInfo transport, IServer server) : base(server)
        {
            login = transport.login;
            password = transport.password;
            url = transport.url;
        }

        public string Login
        {
            get { return login; }
        }

        public string Password
        {
            get { return password; }
        }

        public string Url
        {
            get { return url; }
        }

        private readonly string login;
        private readonly string password;
        private readonly string url;
    }
}
