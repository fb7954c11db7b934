using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Marks an amount column whose values are not summed in the grid's total row, such as limits
    /// of different currencies.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DisableTotalSummaryAttribute : Attribute
    {
    }
}
