using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// The field must be filled before the form is accepted.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class RequiredAttribute : Attribute
    {
    }
}
