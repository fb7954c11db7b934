using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Shows the value as a link that opens the linked object.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class ShowLinkButtonAttribute : Attribute
    {
        public ShowLinkButtonAttribute()
            : this(true)
        {
        }

        public ShowLinkButtonAttribute(bool show)
        {
            Show = show;
        }

        /// <summary>
        /// The link opens what is registered under this name instead of the value's default target.
        /// </summary>
        public ShowLinkButtonAttribute(string linkName)
            : this(true)
        {
            LinkName = linkName;
        }

        public bool Show { get; }

        public string LinkName { get; }
    }
}
