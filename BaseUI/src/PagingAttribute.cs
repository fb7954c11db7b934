using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Marks a report filter whose rows the server returns page by page.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class)]
    public class PagingAttribute : Attribute
    {
    }
}
