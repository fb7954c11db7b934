using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Equal neighbouring cells of this column are merged into one.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class AllowMergeAttribute : Attribute
    {
    }
}
