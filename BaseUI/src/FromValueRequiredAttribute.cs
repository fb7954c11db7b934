using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// The range must have a start value before the filter is accepted.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class FromValueRequiredAttribute : Attribute
    {
    }
}
