using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// The editor does not accept an empty value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class NotNullAttribute : Attribute
    {
    }
}
