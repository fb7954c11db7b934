using System;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    /// <summary>
    /// A filter field that only an admin with this permission sees.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class AdminPermission : Attribute
    {
        public AdminPermission(params string[] permissions)
        {
            Permissions = permissions;
        }

        /// <summary>
        /// The rights the logged-in admin needs, all of them, to see the property.
        /// </summary>
        public string[] Permissions { get; }
    }
}
