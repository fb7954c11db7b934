using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Shows a property only to the admins who have all of these permissions.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class AdminPermissionAttribute : Attribute
    {
        public AdminPermissionAttribute(params string[] permissions)
        {
            Permissions = permissions;
        }

        public string[] Permissions { get; }
    }
}
