using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Marks the column that a report's rows are sorted by when it opens, ascending unless told
    /// otherwise.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SortAttribute : Attribute
    {
        public SortAttribute(bool ascending = true)
        {
            Ascending = ascending;
        }

        public bool Ascending { get; }
    }
}
