using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// A separator line, with an optional caption, is drawn before this field in the form.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class SplitterFieldAttribute : Attribute
    {
        public SplitterFieldAttribute()
        {
        }

        public SplitterFieldAttribute(string caption)
        {
            Caption = caption;
        }

        public string Caption { get; }
    }
}
