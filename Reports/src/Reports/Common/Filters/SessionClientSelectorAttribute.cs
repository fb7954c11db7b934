using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
    /// <summary>
    /// Makes a filter field a choice of session clients (web, mobile...): all chosen at first,
    /// or shown after a caption.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    internal class SessionClientSelectorAttribute : Attribute
    {
        public SessionClientSelectorAttribute(bool selectAll = false)
        {
            SelectAll = selectAll;
        }

        public SessionClientSelectorAttribute(string caption)
        {
            Caption = caption;
        }

        public bool SelectAll { get; }

        public string Caption { get; }
    }
}
