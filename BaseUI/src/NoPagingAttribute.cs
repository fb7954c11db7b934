using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Marks a report filter whose rows come in one piece, without pages.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class)]
    public class NoPagingAttribute : Attribute
    {
    }
}
