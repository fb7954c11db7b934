using System.Collections.Generic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.CommManagers
{
    /// <summary>
    /// The admin logged in to a server: the session and the admin's rights.
    /// </summary>
    public class BLAdminLogin
    {
        public BLAdminLogin(TAdminLogin transport)
        {
            LoginName = transport.loginName;
            SessionId = transport.sessionId;
            SessionTimeout = transport.sessionTimeout;
            Faces = transport.faces ?? new string[0];
            Permissions = new HashSet<string>(transport.permissions ?? new string[0]);
        }

        public string LoginName { get; }

        public string SessionId { get; }

        /// <summary>
        /// Milliseconds of idleness after which the server ends the session.
        /// </summary>
        public long SessionTimeout { get; }

        /// <summary>
        /// The faces the admin is limited to; empty for an admin of every face.
        /// </summary>
        public IReadOnlyCollection<string> Faces { get; }

        public bool IsFacesAdmin => Faces.Count > 0;

        public ISet<string> Permissions { get; }
    }
}
