using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// The column that names the currency of its row, in a report whose rows are in several
    /// currencies.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class RowCurrencyColumnAttribute : Attribute
    {
    }
}
