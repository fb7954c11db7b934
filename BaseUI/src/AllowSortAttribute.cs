using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Whether the grid lets the user sort by the column; a column is sortable unless it says
    /// otherwise.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class AllowSortAttribute : Attribute
    {
        public AllowSortAttribute(bool allowSort)
        {
            AllowSort = allowSort;
        }

        public bool AllowSort { get; }
    }
}
