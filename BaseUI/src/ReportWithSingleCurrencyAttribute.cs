using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// The rows of this report are all in one currency, so money columns can be summed.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class)]
    public class ReportWithSingleCurrencyAttribute : Attribute
    {
    }
}
