using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Marks a parameter that must not be null.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public class NotNullAttribute : Attribute
    {
    }
}
