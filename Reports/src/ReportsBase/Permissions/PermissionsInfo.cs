using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.ReportsBase.Permissions
{
    /// <summary>
    /// The admin permissions that open a report or an action; any one of them is enough.
    /// </summary>
    public class PermissionsInfo
    {
        public PermissionsInfo(params string[] permissions)
        {
            Permissions = permissions;
        }

        public IReadOnlyList<string> Permissions { get; }
    }
}
