using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// The value is checked while it is typed, not only when the form is accepted.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class InPlaceValidationAttribute : Attribute
    {
    }
}
