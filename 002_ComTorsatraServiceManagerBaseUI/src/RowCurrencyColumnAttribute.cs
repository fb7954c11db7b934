using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// The column that holds the currency of its row's money columns, in reports whose rows are in
    /// several currencies.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class RowCurrencyColumnAttribute : Attribute
    {
    }
}
