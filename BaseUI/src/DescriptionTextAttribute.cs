using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Longer explanation of a property, shown as the column's or editor's tooltip.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class DescriptionTextAttribute : System.ComponentModel.DescriptionAttribute
    {
        public DescriptionTextAttribute(string text)
            : base(text)
        {
        }

        public string Text => Description;
    }
}
