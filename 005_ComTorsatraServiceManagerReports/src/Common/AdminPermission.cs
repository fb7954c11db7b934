using System;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    /// <summary>
    /// A filter field that only an admin with this permission sees.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class AdminPermission : Attribute
    {
        public AdminPermission(string permission)
        {
            Permission = permission;
        }

        public string Permission { get; }
    }
}
