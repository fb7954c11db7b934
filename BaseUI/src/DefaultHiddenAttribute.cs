using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// The column exists in the grid but is hidden until the user shows it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class DefaultHiddenAttribute : Attribute
    {
    }
}
