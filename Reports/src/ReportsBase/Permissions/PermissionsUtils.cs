using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;

namespace Com.Torsatra.ServiceManager.ReportsBase.Permissions
{
    /// <summary>
    /// Checks permissions against the rights of the admin logged in to a server.
    /// </summary>
    public static class PermissionsUtils
    {
        public static bool Check(string permission, IServer server)
        {
            return Check(new PermissionsInfo(permission), server);
        }

        /// <summary>
        /// True when the admin holds at least one of the permissions.
        /// </summary>
        public static bool Check(PermissionsInfo permissionsInfo, IServer server)
        {
            BLAdminLogin admin = ServerManager.Instance.GetServer(server).Admin;
            return permissionsInfo.Permissions.Any(admin.Permissions.Contains);
        }
    }
}
