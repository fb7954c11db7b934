using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// The grid groups its rows by this column.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class GroupByAttribute : Attribute
    {
    }
}
